/*
 * Gives every DAL component one path to the database, and each call makes its own connection from
 * the configured connection string. Reads go through Fill into a typed data set. Writes go through
 * Update, which builds INSERT, UPDATE and DELETE statements from the table's columns and primary
 * key and runs them with a SqlDataAdapter. Update hooks the adapter's row events to
 * Adapter_RowUpdating and Adapter_RowUpdated, which pass them on as this component's events,
 * sorted by statement type.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using eDocument.Server.Model;

namespace eDocument.Server.DAL
{
    /// <summary>
    /// Base of the DAL components: raises the adapters' row events to the business layer
    /// (RowInserting, RowUpdating, RowDeleting before the statement; RowInserted, RowDeleted and RowUpdated,
    /// for every statement, after it), and holds the plain fill and write the components
    /// share. Every value goes to the database as a parameter.
    /// </summary>
    public class BaseComponent : Component
    {
        public event SqlRowUpdatingEventHandler RowInserting;
        public event SqlRowUpdatingEventHandler RowUpdating;
        public event SqlRowUpdatingEventHandler RowDeleting;
        public event SqlRowUpdatedEventHandler RowUpdated;
        public event SqlRowUpdatedEventHandler RowInserted;
        public event SqlRowUpdatedEventHandler RowDeleted;

        /// <summary>
        /// Handlers get this component as the sender, not the adapter; statement types other than
        /// insert, update and delete raise nothing.
        /// </summary>
        protected void Adapter_RowUpdating(object sender, SqlRowUpdatingEventArgs e)
        {
            if (e.StatementType == StatementType.Insert && RowInserting != null)
                RowInserting(this, e);
            if (e.StatementType == StatementType.Update && RowUpdating != null)
                RowUpdating(this, e);
            if (e.StatementType == StatementType.Delete && RowDeleting != null)
                RowDeleting(this, e);
        }

        protected void Adapter_RowUpdated(object sender, SqlRowUpdatedEventArgs e)
        {
            if (e.StatementType == StatementType.Insert && RowInserted != null)
                RowInserted(this, e);
            if (e.StatementType == StatementType.Delete && RowDeleted != null)
                RowDeleted(this, e);
            // This fires after RowInserted or RowDeleted for the same row, so a handler on both
            // sees that row twice.
            if (RowUpdated != null)
                RowUpdated(this, e);
        }

        protected static SqlConnection CreateConnection()
        {
            return new SqlConnection(Common.ConfigurationSettings.Instance.DatabaseConnectionString);
        }

        /// <summary>
        /// Runs the query and fills its rows into the named table of a new data set, constraints off.
        /// </summary>
        protected static eDocumentDataSet Fill(string table, string sql, params SqlParameter[] parameters)
        {
            eDocumentDataSet dataSet = new eDocumentDataSet();
            // Turned off so that a query selecting only some of the typed table's columns, or rows
            // breaking its keys, does not throw while filling.
            dataSet.EnforceConstraints = false;
            using (SqlConnection connection = CreateConnection())
            using (SqlDataAdapter adapter = new SqlDataAdapter(sql, connection))
            {
                // A SqlParameter can belong to only one command, so each call needs freshly made
                // parameters, such as those from P.
                adapter.SelectCommand.Parameters.AddRange(parameters);
                // Without this mapping the adapter would put the result set in a table named Table
                // instead of the typed table asked for.
                adapter.TableMappings.Add("Table", table);
                adapter.Fill(dataSet);
            }
            return dataSet;
        }

        /// <summary>
        /// The first row the query gives, or null.
        /// </summary>
        protected static TRow FillRow<TRow>(string table, string sql, params SqlParameter[] parameters) where TRow : DataRow
        {
            DataTable result = Fill(table, sql, parameters).Tables[table];
            // Rows after the first are ignored; the cast throws if the table's rows are not of
            // type TRow.
            return result.Rows.Count == 0 ? null : (TRow)result.Rows[0];
        }

        protected static int Execute(string sql, params SqlParameter[] parameters)
        {
            using (SqlConnection connection = CreateConnection())
            using (SqlCommand command = new SqlCommand(sql, connection))
            {
                command.Parameters.AddRange(parameters);
                // Unlike the adapter in Fill, a command needs its connection opened by hand;
                // disposing closes it.
                connection.Open();
                return command.ExecuteNonQuery();
            }
        }

        protected static SqlParameter P(string name, object value)
        {
            // A parameter whose value is null is not sent to the server, so null becomes
            // DBNull.Value, which sends SQL NULL.
            return new SqlParameter(name, value ?? DBNull.Value);
        }

        /// <summary>
        /// Writes the added, changed and deleted rows of the named table: every column of the table
        /// is a column of the database table of that name (but those named in notStored, which the
        /// business layer keeps elsewhere), and the table's primary key finds the row.
        /// </summary>
        protected void Update(DataSet ds, string table, params string[] notStored)
        {
            DataTable dataTable = ds.Tables[table];
            // Names in notStored match exactly and case-sensitively; those columns are left out of
            // INSERT and SET, but a key column still goes into WHERE.
            DataColumn[] columns = dataTable.Columns.Cast<DataColumn>().Where(c => !notStored.Contains(c.ColumnName)).ToArray();
            DataColumn[] key = dataTable.PrimaryKey;
            // For a key CustomerID this gives ([CustomerID] = @Original_CustomerID); a composite
            // key joins such terms with AND.
            string where = string.Join(" AND ", key.Select(c => "([" + c.ColumnName + "] = @Original_" + c.ColumnName + ")"));
            using (SqlConnection connection = CreateConnection())
            using (SqlDataAdapter adapter = new SqlDataAdapter())
            {
                adapter.TableMappings.Add("Table", table);
                // For table Customer with columns CustomerID and Name, this gives INSERT INTO
                // [Customer] ([CustomerID], [Name]) VALUES (@CustomerID, @Name).
                adapter.InsertCommand = new SqlCommand("INSERT INTO [" + table + "] (" + string.Join(", ", columns.Select(c => "[" + c.ColumnName + "]")) + ") VALUES (" + string.Join(", ", columns.Select(c => "@" + c.ColumnName)) + ")", connection);
                adapter.UpdateCommand = new SqlCommand("UPDATE [" + table + "] SET " + string.Join(", ", columns.Select(c => "[" + c.ColumnName + "] = @" + c.ColumnName)) + " WHERE " + where, connection);
                adapter.DeleteCommand = new SqlCommand("DELETE FROM [" + table + "] WHERE " + where, connection);
                // Insert and update each get their own parameter objects, since one parameter
                // cannot sit in two commands.
                foreach (DataColumn c in columns)
                {
                    adapter.InsertCommand.Parameters.Add(Parameter("@" + c.ColumnName, c, DataRowVersion.Current));
                    adapter.UpdateCommand.Parameters.Add(Parameter("@" + c.ColumnName, c, DataRowVersion.Current));
                }
                foreach (DataColumn c in key)
                {
                    // The original version makes UPDATE and DELETE find the row by the key it had
                    // when loaded, so a row whose key was changed is still found.
                    adapter.UpdateCommand.Parameters.Add(Parameter("@Original_" + c.ColumnName, c, DataRowVersion.Original));
                    adapter.DeleteCommand.Parameters.Add(Parameter("@Original_" + c.ColumnName, c, DataRowVersion.Original));
                }
                adapter.RowUpdating += Adapter_RowUpdating;
                adapter.RowUpdated += Adapter_RowUpdated;
                // Only rows in the added, modified or deleted state produce a statement; the
                // adapter opens and closes the connection itself.
                adapter.Update(dataTable);
            }
        }

        private static SqlParameter Parameter(string name, DataColumn column, DataRowVersion version)
        {
            // Size 0 and the source column make the value come from each row as it is written, not
            // now.
            SqlParameter parameter = new SqlParameter(name, DbType(column.DataType), 0, column.ColumnName);
            parameter.SourceVersion = version;
            return parameter;
        }

        /// <summary>
        /// Types not listed here, strings among them but also short or TimeSpan, go as NVarChar.
        /// </summary>
        private static SqlDbType DbType(Type type)
        {
            if (type == typeof(Guid)) return SqlDbType.UniqueIdentifier;
            if (type == typeof(int)) return SqlDbType.Int;
            if (type == typeof(long)) return SqlDbType.BigInt;
            if (type == typeof(bool)) return SqlDbType.Bit;
            if (type == typeof(DateTime)) return SqlDbType.DateTime;
            if (type == typeof(double)) return SqlDbType.Float;
            if (type == typeof(decimal)) return SqlDbType.Decimal;
            if (type == typeof(byte[])) return SqlDbType.VarBinary;
            return SqlDbType.NVarChar;
        }
    }
}
