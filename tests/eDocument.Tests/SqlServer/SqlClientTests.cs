/*
 * Exercises the Mono SqlClient directly, with no model or DAL in between. Each test opens a
 * connection to an empty database, creates its own tables with plain T-SQL through Run, and checks
 * how parameter types, result types and server errors cross the connection. Run2 is the same
 * helper bound to a transaction, which every command needs while its connection has one open.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Xunit;

namespace eDocument.Tests.SqlServer
{
    /// <summary>Mono's own SqlClient against the SQL Server stand-in.</summary>
    public class SqlClientTests
    {
        /// <summary>
        /// No scripts are passed, so each test creates the tables it needs. The caller owns the
        /// open connection and disposes it.
        /// </summary>
        private static SqlConnection Open()
        {
            var connection = new SqlConnection(StandIn.CreateDatabase());
            connection.Open();
            return connection;
        }

        private static void Run(SqlConnection connection, string sql)
        {
            // Runs the statement and disposes the command at once; any result rows are discarded.
            using (var cmd = new SqlCommand(sql, connection)) cmd.ExecuteNonQuery();
        }

        [Fact]
        public void A_parameterised_insert_reads_back_with_its_types()
        {
            using (var connection = Open())
            {
                // One column per type under test: guid, Unicode text, int, bit, datetime, decimal,
                // binary and varchar.
                Run(connection, "CREATE TABLE [dbo].[Item] ([Id] [uniqueidentifier] NOT NULL, [Name] [nvarchar](max), [Count] [int] NOT NULL, [IsActive] [bit] NOT NULL, "
                                + "[CreatedOn] [datetime] NOT NULL, [Price] [decimal](18, 2), [Data] [varbinary](max), [Note] [varchar](50), CONSTRAINT [PK_dbo.Item] PRIMARY KEY ([Id]))");
                var id = Guid.NewGuid();
                // datetime keeps time in steps of 1/300 s. 890 ms is exactly 267 such steps, so
                // this value survives storage unchanged and compares equal when read back.
                var created = new DateTime(2021, 3, 4, 5, 6, 7, 890);
                using (var insert = new SqlCommand("INSERT INTO [dbo].[Item] ([Id], [Name], [Count], [IsActive], [CreatedOn], [Price], [Data], [Note]) VALUES (@id, @name, @count, @active, @created, @price, @data, @note)", connection))
                {
                    insert.Parameters.Add("@id", SqlDbType.UniqueIdentifier).Value = id;
                    // Size -1 matches nvarchar(max), and the Norwegian letters check that Unicode
                    // text survives the round trip.
                    insert.Parameters.Add("@name", SqlDbType.NVarChar, -1).Value = "Skjema æøå";
                    insert.Parameters.Add("@count", SqlDbType.Int).Value = 42;
                    insert.Parameters.Add("@active", SqlDbType.Bit).Value = true;
                    insert.Parameters.Add("@created", SqlDbType.DateTime).Value = created;
                    // 12.5 fits the column's (18, 2) without rounding.
                    insert.Parameters.Add("@price", SqlDbType.Decimal).Value = 12.5m;
                    insert.Parameters.Add("@data", SqlDbType.VarBinary, -1).Value = new byte[] { 1, 2, 3 };
                    // DBNull.Value, not a null reference, is how ADO.NET sends SQL NULL.
                    insert.Parameters.Add("@note", SqlDbType.VarChar, 50).Value = DBNull.Value;
                    Assert.Equal(1, insert.ExecuteNonQuery());
                }
                // The query also adds a computed Title (Name with "!" appended) and a window
                // count. Read by ordinal, column 1 checks the concatenation and column 8 checks
                // that COUNT(1) OVER () sees the one matching row.
                using (var select = new SqlCommand("SELECT TOP (1) [Id], [Name] + N'!' AS [Title], [Count], [IsActive], [CreatedOn], [Price], [Data], [Note], COUNT(1) OVER () AS [Total] "
                                                   + "FROM [dbo].[Item] WHERE [Id] = @id AND [Name] LIKE @pattern ORDER BY [CreatedOn] DESC", connection))
                {
                    // AddWithValue infers the parameter types from the values, unlike the explicit
                    // types used for the insert.
                    select.Parameters.AddWithValue("@id", id);
                    // An upper-case pattern against a mixed-case name, so the row matches only
                    // under a case-insensitive collation.
                    select.Parameters.AddWithValue("@pattern", "SKJEMA%");
                    using (var r = select.ExecuteReader())
                    {
                        Assert.True(r.Read());
                        Assert.Equal(id, r.GetGuid(0));
                        Assert.Equal("Skjema æøå!", r.GetString(1));
                        Assert.Equal(42, r.GetInt32(2));
                        Assert.True(r.GetBoolean(3));
                        Assert.Equal(created, r.GetDateTime(4));
                        Assert.Equal(12.5m, r.GetDecimal(5));
                        // The varbinary value comes back as a byte array through GetValue, hence
                        // the cast.
                        Assert.Equal(new byte[] { 1, 2, 3 }, (byte[])r.GetValue(6));
                        Assert.True(r.IsDBNull(7));
                        Assert.Equal(1, r.GetInt32(8));
                        // TOP (1) and a single stored row leave nothing for a second Read.
                        Assert.False(r.Read());
                    }
                }
            }
        }

        [Fact]
        public void A_parameter_selected_as_a_column_through_a_subquery_comes_back_with_its_declared_type()
        {
            using (var connection = Open())
            {
                Run(connection, "CREATE TABLE [dbo].[Item] ([Name] [nvarchar](50)); INSERT [dbo].[Item] VALUES (N'a')");
                // The query has EF6's Extent/Project shape: parameters selected as columns inside
                // a subquery with EXISTS. The reader must report them with the types declared on
                // the parameters.
                using (var select = new SqlCommand("SELECT [Project1].[C1] AS [C1], [Project1].[C2] AS [C2] FROM (SELECT [Extent1].[Name] AS [Name], @id AS [C1], @on AS [C2] "
                                                   + "FROM [dbo].[Item] AS [Extent1] WHERE EXISTS (SELECT 1 AS [C1] FROM [dbo].[Item])) AS [Project1]", connection))
                {
                    var id = Guid.NewGuid();
                    select.Parameters.Add("@id", SqlDbType.UniqueIdentifier).Value = id;
                    select.Parameters.Add("@on", SqlDbType.Bit).Value = true;
                    using (var r = select.ExecuteReader())
                    {
                        Assert.True(r.Read());
                        // Compared as object, so the value must arrive boxed as a Guid and not as
                        // a string or bytes.
                        Assert.Equal(id, r.GetValue(0));
                        // Likewise the bit parameter must arrive as a boolean, not as a number.
                        Assert.Equal(true, r.GetValue(1));
                    }
                }
            }
        }

        [Fact]
        public void A_T_SQL_error_comes_back_as_a_SqlException_and_the_transaction_is_rolled_back()
        {
            using (var connection = Open())
            {
                Run(connection, "CREATE TABLE [dbo].[eDocumentInstance] ([Id] [uniqueidentifier] NOT NULL PRIMARY KEY, [ReferenceNumber] [nvarchar](20))");
                Run(connection, "CREATE UNIQUE INDEX [IX_eDocumentInstance_ReferenceNumber] ON [dbo].[eDocumentInstance]([ReferenceNumber])");
                // This row is committed outside the transaction, and it is the only one the final
                // count expects.
                Run(connection, "INSERT [dbo].[eDocumentInstance] VALUES (NEWID(), N'ABC123')");
                using (var transaction = connection.BeginTransaction())
                {
                    // Runs inside the transaction, so the rollback below undoes it.
                    Run2(connection, transaction, "INSERT [dbo].[eDocumentInstance] VALUES (NEWID(), N'DEF456')");
                    // "abc123" differs from "ABC123" only in case, so it collides with the unique
                    // index only under a case-insensitive collation. 2601 is SQL Server's error
                    // number for a duplicate key in a unique index.
                    var duplicate = Assert.Throws<SqlException>(() => Run2(connection, transaction, "INSERT [dbo].[eDocumentInstance] VALUES (NEWID(), N'abc123')"));
                    Assert.Equal(2601, duplicate.Number);
                    Assert.Contains("IX_eDocumentInstance_ReferenceNumber", duplicate.Message);
                    transaction.Rollback();
                }
                // Runs after the rollback without a transaction, so the connection must still be
                // usable after the earlier error. 208 is the invalid-object-name error.
                var missing = Assert.Throws<SqlException>(() => Run(connection, "SELECT * FROM [dbo].[NoSuchTable]"));
                Assert.Equal(208, missing.Number);
                // ABC123 remains, DEF456 was rolled back and the duplicate was never stored, which
                // gives 1.
                using (var count = new SqlCommand("SELECT COUNT(*) FROM [dbo].[eDocumentInstance]", connection))
                    Assert.Equal(1, (int)count.ExecuteScalar());
            }
        }

        /// <summary>
        /// Needed because a command on a connection with an open transaction must be given that
        /// transaction.
        /// </summary>
        private static void Run2(SqlConnection connection, SqlTransaction transaction, string sql)
        {
            using (var cmd = new SqlCommand(sql, connection, transaction)) cmd.ExecuteNonQuery();
        }
    }
}
