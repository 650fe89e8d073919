// Stand-in for Microsoft SQL Server, which cannot be had here. It is a small TDS 7.4 server on 127.0.0.1 that
// Mono's own System.Data.SqlClient connects to unchanged (pre-login without encryption, login, SQL batches, RPC
// calls of sp_executesql and stored procedures, transactions, result sets, row counts and errors). It runs the
// T-SQL on SQLite through Mono.Data.Sqlite, one SQLite file per database in the data folder, translating only what
// this project sends: the SQL of EF6's SQL Server provider, the DAL's SQL and stored procedures, and the schema in
// db/. It is no SQL Server: what it cannot translate comes back as an error.
//
//   mono SqlServer.exe [--port N] [--data DIR] [--log]          serve (port and folder also from SqlServer.exe.config)
//   mono SqlServer.exe [--data DIR] --run DATABASE FILE.sql…     create the database if missing and run scripts (GO-separated)
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using System.Threading;
using Mono.Data.Sqlite;

namespace SqlServer
{
    public class Program
    {
        public static string DataDirectory = "data";

        public static int Main(string[] args)
        {
            int port = int.Parse(ConfigurationManager.AppSettings["Port"] ?? "14330");
            DataDirectory = ConfigurationManager.AppSettings["DataDirectory"] ?? DataDirectory;
            string run = null;
            var scripts = new List<string>();
            for (int k = 0; k < args.Length; k++)
            {
                switch (args[k])
                {
                    case "--port": port = int.Parse(args[++k]); break;
                    case "--data": DataDirectory = args[++k]; break;
                    case "--log": Engine.Log = true; break;
                    case "--run": run = args[++k]; break;
                    default: scripts.Add(args[k]); break;
                }
            }
            if (run != null)
            {
                try { RunScripts(run, scripts); }
                catch (SqlError e)
                {
                    Console.Error.WriteLine("Msg " + e.Number + ": " + e.Message);
                    return 1;
                }
                return 0;
            }
            var server = Server.Start(port, DataDirectory);
            Console.WriteLine("SQL Server stand-in listening on 127.0.0.1:" + server.Port + ", data in " + Path.GetFullPath(DataDirectory));
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }

        /// <summary>What sqlcmd does with a script: each batch between GO lines runs in turn; the first error stops it.</summary>
        public static void RunScripts(string database, IEnumerable<string> files)
        {
            if (!File.Exists(DatabaseFile(database))) DatabaseCommand("CREATE", database);
            using (var engine = new Engine())
            {
                engine.Use(database);
                foreach (var file in files)
                {
                    // One transaction a script: all of it or nothing (and far fewer writes to disk).
                    engine.Batch("BEGIN TRANSACTION", new TokenWriter());
                    foreach (var batch in Regex.Split(File.ReadAllText(file), @"^\s*GO\s*$", RegexOptions.Multiline | RegexOptions.IgnoreCase))
                    {
                        if (batch.Trim().Length == 0) continue;
                        var errors = engine.Batch(batch, new TokenWriter());
                        if (errors.Count > 0)
                        {
                            engine.Batch("IF @@TRANCOUNT > 0 ROLLBACK", new TokenWriter());
                            throw new SqlError(errors[0].Number, file + ": " + errors[0].Message);
                        }
                    }
                    engine.Batch("COMMIT", new TokenWriter());
                }
            }
        }

        public static string DatabaseFile(string name)
        {
            var existing = Databases().FirstOrDefault(d => d.Equals(name, StringComparison.OrdinalIgnoreCase));
            return Path.Combine(DataDirectory, (existing ?? name) + ".db");
        }

        public static List<string> Databases()
        {
            var names = new List<string> { "master" };
            if (Directory.Exists(DataDirectory))
                names.AddRange(Directory.GetFiles(DataDirectory, "*.db").Select(Path.GetFileNameWithoutExtension).OrderBy(n => n, StringComparer.OrdinalIgnoreCase));
            return names;
        }

        /// <summary>CREATE DATABASE makes an empty file; DROP DATABASE deletes it; ALTER DATABASE options change nothing.</summary>
        public static void DatabaseCommand(string verb, string name)
        {
            var file = DatabaseFile(name);
            if (verb.Equals("CREATE", StringComparison.OrdinalIgnoreCase))
            {
                if (File.Exists(file)) throw new SqlError(1801, "Database '" + name + "' already exists. Choose a different database name.");
                Directory.CreateDirectory(DataDirectory);
                using (var c = new SqliteConnection("Data Source=" + file + ";Pooling=False"))
                {
                    c.Open();
                    foreach (var sql in Catalog.NewDatabase)
                        using (var cmd = new SqliteCommand(sql, c)) cmd.ExecuteNonQuery();
                }
            }
            else if (verb.Equals("DROP", StringComparison.OrdinalIgnoreCase))
            {
                if (!File.Exists(file)) throw new SqlError(3701, "Cannot drop the database '" + name + "', because it does not exist or you do not have permission.");
                foreach (var f in new[] { file, file + "-wal", file + "-shm" }) if (File.Exists(f)) File.Delete(f);
            }
        }
    }

    /// <summary>The listener: one thread per connection.</summary>
    public class Server : IDisposable
    {
        private readonly TcpListener listener;
        public int Port { get; private set; }

        private Server(TcpListener listener)
        {
            this.listener = listener;
            Port = ((IPEndPoint)listener.LocalEndpoint).Port;
        }

        /// <summary>Starts serving on 127.0.0.1 (port 0 takes a free one).</summary>
        public static Server Start(int port, string dataDirectory)
        {
            Program.DataDirectory = dataDirectory;
            Directory.CreateDirectory(dataDirectory);
            Functions.Register();
            var listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            var server = new Server(listener);
            new Thread(server.Accept) { IsBackground = true, Name = "SqlServer listener" }.Start();
            return server;
        }

        private void Accept()
        {
            while (true)
            {
                TcpClient client;
                try { client = listener.AcceptTcpClient(); }
                catch (Exception) { return; }
                client.NoDelay = true;
                new Thread(new Session(client).Run) { IsBackground = true, Name = "SqlServer session" }.Start();
            }
        }

        public void Dispose() { listener.Stop(); }
    }
}
