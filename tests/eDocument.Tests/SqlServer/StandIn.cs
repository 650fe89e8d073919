using System;
using System.IO;
using System.Linq;


namespace eDocument.Tests.SqlServer
{
    /// <summary>The SQL Server stand-in (stubs/SqlServer), started once in this process on a free port of 127.0.0.1.</summary>
    internal static class StandIn
    {
        private static readonly object Gate = new object();
        private static global::SqlServer.Server server;

        public static string Root
        {
            get
            {
                var dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
                while (!File.Exists(Path.Combine(dir.FullName, "eDocument.sln"))) dir = dir.Parent;
                return dir.FullName;
            }
        }

        public static string ConnectionString(string database)
        {
            lock (Gate)
            {
                if (server == null) server = global::SqlServer.Server.Start(0, Path.Combine(Path.GetTempPath(), "sqlserver-standin-" + Guid.NewGuid().ToString("N")));
            }
            return "Data Source=127.0.0.1," + server.Port + ";Initial Catalog=" + database + ";User ID=sa;Password=-";
        }

        /// <summary>A fresh database of its own, made from the given scripts of db/ (paths with wildcards) as db/create.sh makes one.</summary>
        public static string CreateDatabase(params string[] scripts)
        {
            string name = "test" + Guid.NewGuid().ToString("N");
            var connectionString = ConnectionString(name);
            var files = scripts.SelectMany(s =>
            {
                var dir = Path.Combine(Root, "db", Path.GetDirectoryName(s));
                return Directory.Exists(dir) ? Directory.GetFiles(dir, Path.GetFileName(s)).OrderBy(f => f, StringComparer.Ordinal) : Enumerable.Empty<string>();
            });
            global::SqlServer.Program.RunScripts(name, files);
            return connectionString;
        }
    }
}
