// Part of the SQL Server stand-in (see Program.cs): the system views (sys.*, INFORMATION_SCHEMA.*) that the
// project's SQL and EF6 read, as temporary SQLite views over sqlite_master and the stored procedures.
using System;
using System.Linq;

namespace SqlServer
{
    public static class Catalog
    {
        /// <summary>Internal table holding the text of each stored procedure.</summary>
        public const string Procedures = "[$procedures]";

        /// <summary>What a new database file gets: write-ahead logging (readers and one writer at a time) and the procedures' table.</summary>
        public static readonly string[] NewDatabase =
        {
            "PRAGMA journal_mode = WAL",
            "CREATE TABLE " + Procedures + " (name TEXT PRIMARY KEY COLLATE NOCASE, definition TEXT NOT NULL)"
        };

        private static readonly string[] Legacy = { "sysobjects", "sysindexes", "syscolumns", "sysdatabases" };

        public static bool IsLegacyView(string name) { return Legacy.Contains(name.ToLowerInvariant()); }

        private const string Objects = "main.sqlite_master WHERE name NOT LIKE 'sqlite%' AND name NOT LIKE '$%'";

        /// <summary>Each table or view of the database joined with a pragma about it (columns, indexes, foreign keys).</summary>
        private static string With(string pragma)
        {
            return "main.sqlite_master AS m, " + pragma + "(m.name) AS p WHERE m.name NOT LIKE 'sqlite%' AND m.name NOT LIKE '$%'";
        }

        public static string[] Views(string database)
        {
            string db = Translator.Quote(database);
            // Unlike SQL Server, sys.DEFAULT_CONSTRAINTS here is always empty. sys.COLUMNS gives
            // is_identity, is_computed and default_object_id as 0 for every column, sys.INDEXES
            // gives every index type 2, and sys.SCHEMAS holds only dbo.
            return new[]
            {
                "CREATE TEMP VIEW [sys.OBJECTS] AS SELECT rowid AS object_id, name, 1 AS schema_id, 0 AS parent_object_id, "
                + "CASE type WHEN 'table' THEN 'U' WHEN 'view' THEN 'V' ELSE 'IT' END AS type, "
                + "CASE type WHEN 'table' THEN 'USER_TABLE' WHEN 'view' THEN 'VIEW' ELSE 'INTERNAL_TABLE' END AS type_desc "
                + "FROM " + Objects + " AND type IN ('table', 'view') "
                + "UNION ALL SELECT 1000000 + rowid, name, 1, 0, 'P', 'SQL_STORED_PROCEDURE' FROM main." + Procedures,
                "CREATE TEMP VIEW [sys.TABLES] AS SELECT * FROM [sys.OBJECTS] WHERE type = 'U'",
                "CREATE TEMP VIEW [sys.VIEWS] AS SELECT * FROM [sys.OBJECTS] WHERE type = 'V'",
                "CREATE TEMP VIEW [sys.PROCEDURES] AS SELECT * FROM [sys.OBJECTS] WHERE type = 'P'",
                "CREATE TEMP VIEW [sys.SCHEMAS] AS SELECT 1 AS schema_id, 'dbo' AS name, 1 AS principal_id",
                "CREATE TEMP VIEW [sys.COLUMNS] AS SELECT m.rowid AS object_id, p.name AS name, p.cid + 1 AS column_id, "
                + "1 - p.[notnull] AS is_nullable, 0 AS is_identity, 0 AS is_computed, 0 AS default_object_id "
                + "FROM " + With("pragma_table_info") + " AND m.type IN ('table', 'view')",
                "CREATE TEMP VIEW [sys.INDEXES] AS SELECT m.rowid AS object_id, "
                + "CASE WHEN p.origin = 'pk' THEN 'PK_' || m.name WHEN instr(p.name, '$') > 0 THEN substr(p.name, instr(p.name, '$') + 1) ELSE p.name END AS name, "
                + "p.seq + 1 AS index_id, p.[unique] AS is_unique, CASE p.origin WHEN 'pk' THEN 1 ELSE 0 END AS is_primary_key, 2 AS type "
                + "FROM " + With("pragma_index_list") + " AND m.type = 'table'",
                "CREATE TEMP VIEW [sys.DEFAULT_CONSTRAINTS] AS SELECT 0 AS object_id, '' AS name, 0 AS parent_object_id, 0 AS parent_column_id WHERE 0",
                "CREATE TEMP VIEW [sys.FOREIGN_KEYS] AS SELECT m.rowid AS parent_object_id, 'FK_' || m.name || '_' || p.[table] AS name, "
                + "(SELECT rowid FROM main.sqlite_master WHERE name = p.[table]) AS referenced_object_id "
                + "FROM " + With("pragma_foreign_key_list") + " AND m.type = 'table' AND p.seq = 0",
                "CREATE TEMP VIEW [sys.SYSOBJECTS] AS SELECT object_id AS id, name, type AS xtype, type, 1 AS uid FROM [sys.OBJECTS]",
                "CREATE TEMP VIEW [sys.SYSINDEXES] AS SELECT object_id AS id, name, index_id AS indid FROM [sys.INDEXES]",
                "CREATE TEMP VIEW [sys.SYSCOLUMNS] AS SELECT object_id AS id, name, column_id AS colid FROM [sys.COLUMNS]",
                "CREATE TEMP VIEW [information_schema.TABLES] AS SELECT " + db + " AS TABLE_CATALOG, 'dbo' AS TABLE_SCHEMA, name AS TABLE_NAME, "
                + "CASE type WHEN 'view' THEN 'VIEW' ELSE 'BASE TABLE' END AS TABLE_TYPE FROM " + Objects + " AND type IN ('table', 'view')",
                "CREATE TEMP VIEW [information_schema.VIEWS] AS SELECT * FROM [information_schema.TABLES] WHERE TABLE_TYPE = 'VIEW'",
                "CREATE TEMP VIEW [information_schema.COLUMNS] AS SELECT " + db + " AS TABLE_CATALOG, 'dbo' AS TABLE_SCHEMA, m.name AS TABLE_NAME, "
                + "p.name AS COLUMN_NAME, p.cid + 1 AS ORDINAL_POSITION, p.dflt_value AS COLUMN_DEFAULT, "
                + "CASE p.[notnull] WHEN 1 THEN 'NO' ELSE 'YES' END AS IS_NULLABLE, "
                + "lower(CASE WHEN instr(p.type, '(') > 0 THEN substr(p.type, 1, instr(p.type, '(') - 1) ELSE p.type END) AS DATA_TYPE "
                + "FROM " + With("pragma_table_info") + " AND m.type IN ('table', 'view')",
                "CREATE TEMP VIEW [information_schema.ROUTINES] AS SELECT " + db + " AS ROUTINE_CATALOG, 'dbo' AS ROUTINE_SCHEMA, name AS ROUTINE_NAME, "
                + "'PROCEDURE' AS ROUTINE_TYPE, definition AS ROUTINE_DEFINITION FROM main." + Procedures,
                "CREATE TEMP TABLE [sys.DATABASES] (name TEXT COLLATE NOCASE, database_id INTEGER, state INTEGER DEFAULT 0)",
                "CREATE TEMP VIEW [sys.SYSDATABASES] AS SELECT name, database_id AS dbid FROM [sys.DATABASES]",
            };
        }
    }
}
