// Writes db/eDocument.sql and db/Vault.sql: the schema of the two EF6 models as EF6's own migrator scripts it for
// SQL Server (the SQL Server stand-in of stubs/SqlServer plays the empty database), and a migration history naming
// every migration of each model, so that the migrator finds a database made from the script current.
// The models of the earlier migrations were lost with their .resx; the history keeps only the last: the current model.
// A column that a migration added NOT NULL, or with a default, gets in a migrated SQL Server the default that
// migration gave it (EF6 writes the CLR default for a NOT NULL column added without one; a later AlterColumn drops it
// unless it names one): the script's column carries the same default, so inserts that leave it out work alike.
// Run by db/generate.sh after a build (the vault's context is made from its connection string in Generate.exe.config).
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.Data.Entity.Migrations;
using System.Data.Entity.Migrations.Infrastructure;
using System.Data.Entity.Migrations.Model;
using System.Data.Entity.SqlServer;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;

public static class Generate
{
    public static int Main(string[] args)
    {
        string bin = args[0], output = args[1];
        var model = Assembly.LoadFrom(Path.Combine(bin, "eDocument.Core.dll"));
        var server = SqlServer.Server.Start(int.Parse(args[2]), Path.Combine(bin, "data"));
        Write(server, model, "eDocument.Model.PriroroContext", "eDocument.Model.Migrations.Configuration", "eDocument", Path.Combine(output, "eDocument.sql"),
              "the EF6 model PriroroContext (009_eDocumentModel)");
        Write(server, model, "eDocument.Vault.Models.Db", "eDocument.Vault.Migrations.Configuration", "priroro-vault", Path.Combine(output, "Vault.sql"),
              "the EF6 model of the vault, eDocument.Vault.Models.Db (012_belbeVex)");
        return 0;
    }

    private static readonly string[] Views = { "ExecutedProcessListItem" };

    /// <summary>Each column's default as the migrations left it, written into the script's CREATE TABLE.</summary>
    private static string AddMigrationDefaults(string script, Assembly model, DbMigrationsConfiguration configuration, List<string> migrations)
    {
        var types = model.GetTypes().Where(t => t.IsSubclassOf(typeof(DbMigration)) && !t.IsAbstract && typeof(IMigrationMetadata).IsAssignableFrom(t)
                                                && t.Namespace == configuration.MigrationsNamespace)
                         .ToDictionary(t => ((IMigrationMetadata)Activator.CreateInstance(t, true)).Id);
        var operations = typeof(DbMigration).GetProperty("Operations", BindingFlags.Instance | BindingFlags.NonPublic);
        var defaults = new Dictionary<string, string>();
        foreach (var id in migrations.Where(types.ContainsKey))
        {
            var migration = (DbMigration)Activator.CreateInstance(types[id], true);
            migration.Up();
            foreach (var operation in (IEnumerable<MigrationOperation>)operations.GetValue(migration))
            {
                var add = operation as AddColumnOperation;
                var alter = operation as AlterColumnOperation;
                var create = operation as CreateTableOperation;
                var drop = operation as DropColumnOperation;
                if (add != null)
                    SetDefault(defaults, add.Table, add.Column, !add.Column.IsNullable.GetValueOrDefault(true));
                else if (alter != null)
                    SetDefault(defaults, alter.Table, alter.Column, false);
                else if (create != null)
                    foreach (var column in create.Columns)
                        SetDefault(defaults, create.Name, column, false);
                else if (drop != null)
                    defaults.Remove(Key(drop.Table, drop.Name));
            }
        }
        foreach (var entry in defaults)
        {
            var names = entry.Key.Split('|');
            var table = Regex.Match(script, @"CREATE TABLE \[dbo\]\.\[" + Regex.Escape(names[0]) + @"\] \(.*?\r?\n\)", RegexOptions.Singleline);
            if (!table.Success) continue;
            var text = Regex.Replace(table.Value, @"(\n    \[" + Regex.Escape(names[1]) + @"\] [^\r\n]*?NOT NULL)(,?\r?\n)", m => m.Groups[1].Value + " " + entry.Value + m.Groups[2].Value);
            script = script.Substring(0, table.Index) + text + script.Substring(table.Index + table.Length);
        }
        return script;
    }

    private static string Key(string table, string column)
    {
        return table.Substring(table.LastIndexOf('.') + 1) + "|" + column;
    }

    /// <summary>The DEFAULT clause EF6's SQL Server generator writes when it adds the column (or none).</summary>
    private static void SetDefault(Dictionary<string, string> defaults, string table, ColumnModel column, bool clrDefault)
    {
        defaults.Remove(Key(table, column.Name));
        if (column.DefaultValue == null && string.IsNullOrWhiteSpace(column.DefaultValueSql) && !clrDefault) return;
        var statement = new SqlServerMigrationSqlGenerator().Generate(new MigrationOperation[] { new AddColumnOperation(table, column) }, "2008").Single().Sql;
        var clause = Regex.Match(statement, @" (DEFAULT .*)$", RegexOptions.Singleline);
        if (clause.Success) defaults[Key(table, column.Name)] = clause.Groups[1].Value.Trim();
    }

    private static void Write(SqlServer.Server server, Assembly model, string contextName, string configurationName, string database, string file, string what)
    {
        SqlServer.Program.DatabaseCommand("CREATE", database);
        var target = new DbConnectionInfo("Data Source=127.0.0.1," + server.Port + ";Initial Catalog=" + database + ";User ID=sa;Password=-", "System.Data.SqlClient");
        var configuration = (DbMigrationsConfiguration)Activator.CreateInstance(model.GetType(configurationName), true);
        configuration.TargetDatabase = target;
        var migrations = new DbMigrator(configuration).GetLocalMigrations().ToList();

        // The whole model as one automatic migration from an empty database.
        var scripting = (DbMigrationsConfiguration)Activator.CreateInstance(typeof(DbMigrationsConfiguration<>).MakeGenericType(model.GetType(contextName)));
        scripting.AutomaticMigrationsEnabled = true;
        scripting.MigrationsAssembly = model;
        scripting.MigrationsNamespace = "NoMigrations";
        scripting.ContextKey = configuration.ContextKey;
        scripting.TargetDatabase = target;
        var script = new MigratorScriptingDecorator(new DbMigrator(scripting)).ScriptUpdate(null, null);

        // Entities that read a view of the database (db/dal.sql) are no tables of it: no table, index or key of their own.
        foreach (var view in Views)
        {
            script = Regex.Replace(script, @"CREATE TABLE \[dbo\]\.\[" + view + @"\] \(.*?\r?\n\)\r?\n", "", RegexOptions.Singleline);
            script = Regex.Replace(script, @"(CREATE INDEX [^\r\n]* ON |ALTER TABLE )\[dbo\]\.\[" + view + @"\][^\r\n]*\r?\n", "");
        }

        script = AddMigrationDefaults(script, model, configuration, migrations);

        var history = Regex.Match(script, @"INSERT \[dbo\]\.\[__MigrationHistory\].*?VALUES \(N'[^']*', N'[^']*', *(0x[0-9A-F]+) *, N'([^']*)'\)", RegexOptions.Singleline);
        var sql = new StringBuilder();
        sql.Append("-- The schema of ").Append(what).Append(" for SQL Server, as EF6's migrator scripts it, and its\r\n")
           .Append("-- migration history: every migration of the model, so that the migrator finds the database current. The models\r\n")
           .Append("-- of the earlier migrations were lost with their .resx; the last row holds the current model.\r\n")
           .Append("-- Generated by db/generate.sh; a database is made from it by db/create.sh.\r\n");
        sql.Append(script.Substring(0, history.Index).Trim()).Append("\r\n");
        foreach (var id in migrations)
            sql.Append("INSERT [dbo].[__MigrationHistory]([MigrationId], [ContextKey], [Model], [ProductVersion]) VALUES (N'").Append(id)
               .Append("', N'").Append(configuration.ContextKey).Append("', ").Append(id == migrations.Last() ? history.Groups[1].Value : "0x")
               .Append(", N'").Append(history.Groups[2].Value).Append("')\r\n");
        File.WriteAllText(file, sql.ToString());
        Console.WriteLine(file + ": " + migrations.Count + " migrations");
    }
}
