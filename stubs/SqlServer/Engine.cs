// Part of the SQL Server stand-in (see Program.cs): runs T-SQL batches and procedure calls of one connection on
// SQLite: control flow, variables, stored procedures, transactions, DDL, and the result sets, counts and errors.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using Mono.Data.Sqlite;

namespace SqlServer
{
    public class Engine : IDisposable
    {
        private class Var { public Column Type; public object Value = DBNull.Value; }

        private class Frame
        {
            public readonly Dictionary<string, Var> Vars = new Dictionary<string, Var>();
            public int ReturnValue;
        }

        private enum Flow { Next, Return }

        private class ProcParam { public string Name; public Column Type; public List<Token> Default; public bool Output; }

        private SqliteConnection db;
        private Output output;
        private Frame frame = new Frame();
        private bool nocount;
        private int trancount;
        private long transactionId;
        private long rowcount;
        private Dictionary<string, Column> columns;

        public string Database { get; private set; }

        public static bool Log;

        public void Dispose()
        {
            if (db != null) db.Dispose();
            db = null;
        }

        /// <summary>Opens a database: master lives in memory, the others are files of the data folder.</summary>
        public void Use(string name)
        {
            if (string.IsNullOrEmpty(name)) name = "master";
            string file = Program.DatabaseFile(name);
            bool master = name.Equals("master", StringComparison.OrdinalIgnoreCase);
            if (!master && !File.Exists(file))
                throw new SqlError(4060, "Cannot open database \"" + name + "\" requested by the login. The login failed.") { Severity = 11 };
            if (trancount > 0) throw new SqlError(3902, "Cannot change the database while a transaction is open.");
            Functions.Register();
            var next = new SqliteConnection(master ? "Data Source=:memory:" : "Data Source=" + file + ";Pooling=False");
            next.Open();
            foreach (var sql in new[] { "PRAGMA busy_timeout = 30000", "PRAGMA foreign_keys = ON", "PRAGMA synchronous = NORMAL" }.Concat(master ? Catalog.NewDatabase.Skip(1) : new string[0])
                         .Concat(Catalog.Views(name)))
                using (var cmd = new SqliteCommand(sql, next)) cmd.ExecuteNonQuery();
            Dispose();
            db = next;
            Database = master ? "master" : Program.Databases().FirstOrDefault(d => d.Equals(name, StringComparison.OrdinalIgnoreCase)) ?? name;
            columns = null;
        }

        /// <summary>Rolls back what a pooled connection left open, as sp_reset_connection does.</summary>
        public void Reset()
        {
            if (trancount > 0)
            {
                Exec("ROLLBACK");
                trancount = 0;
            }
            nocount = false;
            frame = new Frame();
        }

        // ---------------------------------------------------------------- requests

        /// <summary>Runs a batch; returns the errors it raised (they are in the reply too).</summary>
        public List<SqlError> Batch(string sql, TokenWriter w)
        {
            if (Log) Console.Error.WriteLine("batch: " + sql);
            output = new Output(w, false);
            frame = new Frame();
            try { Run(Parser.Parse(sql)); }
            catch (Exception e) { output.Error(Map(e)); }
            output.Finish(null, null);
            return output.Errors;
        }

        /// <summary>An RPC: sp_executesql or a stored procedure, with the client's typed parameters.</summary>
        public void Rpc(string name, List<Parameter> parameters, TokenWriter w)
        {
            output = new Output(w, true);
            frame = new Frame();
            int status = 0;
            try
            {
                if (name.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase))
                {
                    string stmt = Convert.ToString(parameters[0].Value);
                    if (Log) Console.Error.WriteLine("sp_executesql: " + stmt + "  " + string.Join(", ", parameters.Skip(2).Select(p => p.Name + "=" + p.Value)));
                    var declared = parameters.Count > 1 && parameters[1].Value != null ? ParseParams(Lexer.Tokenize(Convert.ToString(parameters[1].Value)), 0).Item1 : new List<ProcParam>();
                    var inner = new Frame();
                    for (int k = 0; k < declared.Count; k++)
                    {
                        var given = parameters.Skip(2).FirstOrDefault(p => Same(p.Name, declared[k].Name)) ?? (k + 2 < parameters.Count && string.IsNullOrEmpty(parameters[k + 2].Name) ? parameters[k + 2] : null);
                        inner.Vars[declared[k].Name.ToLowerInvariant()] = new Var { Type = declared[k].Type, Value = given == null ? DBNull.Value : Coerce(given.Value, declared[k].Type) };
                    }
                    frame = inner;
                    try { Run(Parser.Parse(stmt)); }
                    catch (Exception e) { output.Error(Map(e)); }
                    foreach (var p in parameters.Skip(2).Where(p => p.Output))
                    {
                        Var v;
                        if (inner.Vars.TryGetValue(p.Name.ToLowerInvariant(), out v)) p.Value = v.Value;
                    }
                }
                else
                {
                    if (Log) Console.Error.WriteLine("rpc: " + name + "  " + string.Join(", ", parameters.Select(p => p.Name + "=" + p.Value)));
                    var args = parameters.Select(p => new KeyValuePair<string, object>(p.Name, p.Value)).ToList();
                    var outputs = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
                    status = Call(ProcName(Lexer.Tokenize(name), 0), args, outputs);
                    foreach (var p in parameters.Where(p => p.Output))
                    {
                        object v;
                        if (outputs.TryGetValue(p.Name, out v)) p.Value = v;
                    }
                }
            }
            catch (Exception e) { output.Error(Map(e)); }
            output.Finish(status, parameters.Where(p => p.Output).ToList());
        }

        /// <summary>A transaction manager request: 5 begin, 7 commit, 8 rollback, 9 save.</summary>
        public void Transaction(int request, string name, bool beginAgain, TokenWriter w)
        {
            output = new Output(w, false);
            try
            {
                switch (request)
                {
                    case 5: Begin(); break;
                    case 7: Commit(); if (beginAgain) Begin(); break;
                    case 8: Rollback(string.IsNullOrEmpty(name) ? null : name); if (beginAgain) Begin(); break;
                    // SAVEPOINT goes to SQLite whatever trancount is. With no transaction open,
                    // SQLite starts one, and trancount does not count it. SQL Server refuses a
                    // save when no transaction is active.
                    case 9: Exec("SAVEPOINT [" + name + "]"); break;
                    default: throw new SqlError(8501, "Distributed transactions are not supported by this server.");
                }
            }
            catch (Exception e) { output.Error(Map(e)); }
            output.Finish(null, null);
        }

        // ---------------------------------------------------------------- statements

        private Flow Run(IEnumerable<Stmt> statements)
        {
            foreach (var s in statements)
            {
                var flow = Run(s);
                if (flow != Flow.Next) return flow;
            }
            return Flow.Next;
        }

        private Flow Run(Stmt s)
        {
            if (s == null) return Flow.Next;
            var block = s as BlockStmt;
            if (block != null) return Run(block.Body);
            var cond = s as IfStmt;
            if (cond != null) return IsTrue(cond.Condition) ? Run(cond.Then) : Run(cond.Else);
            var sql = s as SqlStmt;
            if (sql != null) { RunSql(sql.Tokens); return Flow.Next; }
            var declare = s as DeclareStmt;
            if (declare != null) { Declare(declare.Tokens); return Flow.Next; }
            var set = s as SetStmt;
            if (set != null) { Set(set.Tokens); return Flow.Next; }
            var exec = s as ExecStmt;
            if (exec != null) { Exec(exec.Tokens); return Flow.Next; }
            var ret = s as ReturnStmt;
            if (ret != null)
            {
                if (ret.Expression.Count > 0) frame.ReturnValue = (int)Convert.ToInt64(Eval(ret.Expression), CultureInfo.InvariantCulture);
                return Flow.Return;
            }
            var tran = s as TranStmt;
            if (tran != null)
            {
                if (tran.Kind == "BEGIN") Begin();
                else if (tran.Kind == "COMMIT") Commit();
                else if (tran.Kind == "ROLLBACK") Rollback(null);
                return Flow.Next;
            }
            var proc = s as ProcStmt;
            if (proc != null) { DefineProcedure(proc); return Flow.Next; }
            var use = s as UseStmt;
            if (use != null)
            {
                var old = Database;
                Use(use.Database);
                output.EnvChange(1, Database, old);
                return Flow.Next;
            }
            throw new SqlError(102, "Statement not supported.");
        }

        private void RunSql(List<Token> t)
        {
            var head = t[0];
            Func<int, Token> at = k => k < t.Count ? t[k] : new Token(TokenKind.Symbol, "", "");
            if (head.Is("CREATE") && at(1).Is("TABLE")) { Exec(Ddl.CreateTable(this, t)); Changed(); Done(0xC6); return; }
            if (head.Is("CREATE") && t.Take(4).Any(x => x.Is("INDEX"))) { Exec(Ddl.CreateIndex(this, t)); Done(0xC6); return; }
            if (head.Is("DROP") && at(1).Is("INDEX")) { Exec(Ddl.DropIndex(this, t)); Done(0xC6); return; }
            if (head.Is("ALTER") && at(1).Is("TABLE")) { Ddl.AlterTable(this, t); Changed(); Done(0xC6); return; }
            if (head.Is("CREATE", "ALTER") && at(1).Is("VIEW"))
            {
                if (head.Is("ALTER")) Exec("DROP VIEW IF EXISTS [" + ProcName(t, 2) + "]");
                var tr = new Translator(this);
                Exec("CREATE" + tr.Translate(t).Substring(head.Text.Length));
                Changed();
                Done(0xC6);
                return;
            }
            if (head.Is("DROP") && at(1).Is("PROC", "PROCEDURE"))
            {
                bool ifExists = at(2).Is("IF");
                string name = ProcName(t, ifExists ? 4 : 2);
                if (Exec("DELETE FROM " + Catalog.Procedures + " WHERE name = " + Translator.Quote(name)) == 0 && !ifExists)
                    throw new SqlError(3701, "Cannot drop the procedure '" + name + "', because it does not exist or you do not have permission.");
                Done(0xC6);
                return;
            }
            if (head.Is("CREATE", "DROP", "ALTER") && at(1).Is("DATABASE")) { Program.DatabaseCommand(head.Value, at(2).Value); Done(0xC6); return; }
            // Permission statements, and creating or changing schemas, users, logins, roles,
            // statistics or full-text objects, get a plain DONE and change nothing in this stub.
            // SQL Server carries them out.
            if (head.Is("GRANT", "DENY", "REVOKE") || (head.Is("CREATE", "DROP", "ALTER") && at(1).Is("SCHEMA", "USER", "LOGIN", "ROLE", "STATISTICS", "FULLTEXT")))
            {
                Done(0xC6);
                return;
            }
            if (head.Is("TRUNCATE")) { RunSql(new[] { new Token(TokenKind.Word, "DELETE", "DELETE"), new Token(TokenKind.Word, "FROM", "FROM") }.Concat(t.Skip(2)).ToList()); return; }
            if (head.Is("SELECT") && IsAssignment(t)) { AssignSelect(t); return; }
            Query(t);
        }

        private void Done(ushort command) { output.Done(0, command, 0); }

        private void Changed() { columns = null; }

        /// <summary>Runs a statement on SQLite and sends its rows or count.</summary>
        private void Query(List<Token> t)
        {
            var tr = new Translator(this);
            string sql = tr.Translate(t);
            if (Log) Console.Error.WriteLine("  sqlite: " + sql);
            if (sql.IndexOf("[sys.DATABASES]", StringComparison.OrdinalIgnoreCase) >= 0) RefreshDatabases();
            ushort command = t[0].Is("SELECT", "WITH") ? (ushort)0xC1 : t[0].Is("INSERT") ? (ushort)0xC3 : t[0].Is("DELETE") ? (ushort)0xC4
                : t[0].Is("UPDATE", "MERGE") ? (ushort)0xC5 : (ushort)0xC6;
            using (var cmd = Command(sql, tr.Variables))
            using (var r = cmd.ExecuteReader())
            {
                if (r.FieldCount > 0)
                {
                    var rows = new List<object[]>();
                    while (r.Read())
                    {
                        var row = new object[r.FieldCount];
                        for (int k = 0; k < row.Length; k++) row[k] = r.GetValue(k);
                        rows.Add(row);
                    }
                    var cols = new List<Column>();
                    for (int k = 0; k < r.FieldCount; k++) cols.Add(ResultColumn(tr, r.GetName(k), r.GetDataTypeName(k), rows, k));
                    output.Result(cols, rows);
                    rowcount = rows.Count;
                    output.Done(nocount ? (ushort)0 : TokenWriter.DoneCount, 0xC1, rows.Count);
                }
                else
                {
                    rowcount = command == 0xC6 ? 0 : Math.Max(0, r.RecordsAffected);
                    if (command == 0xC6) Changed();
                    output.Done(nocount || command == 0xC6 ? (ushort)0 : TokenWriter.DoneCount, command, rowcount);
                }
            }
        }

        private Column ResultColumn(Translator tr, string name, string declared, List<object[]> rows, int k)
        {
            byte precision, scale;
            var type = Types.Find(declared, out precision, out scale);
            var sample = rows.Select(row => row[k]).FirstOrDefault(v => !(v is DBNull));
            if (type == null)
            {
                var hint = tr.TypeAt(k) ?? tr.TypeOf(name);
                if (hint != null && Fits(hint.Type, sample)) { type = hint.Type; precision = hint.Precision; scale = hint.Scale; }
            }
            if (type == null)
            {
                if (sample is long) type = rows.All(row => row[k] is DBNull || (long)row[k] == (int)(long)row[k]) ? SqlType.Int : SqlType.BigInt;
                else if (sample is double) type = SqlType.Float;
                else if (sample is byte[]) type = SqlType.VarBinary;
                else type = SqlType.NVarChar;
            }
            if (type == SqlType.Decimal)
            {
                precision = Math.Max(precision, (byte)18);
                if (declared == null || declared.IndexOf('(') < 0) scale = rows.Select(row => row[k]).Where(v => !(v is DBNull)).Select(v => Wire.ScaleOf(Convert.ToDecimal(v, CultureInfo.InvariantCulture))).DefaultIfEmpty((byte)0).Max();
            }
            return new Column(name, type.Value) { Precision = precision, Scale = scale };
        }

        /// <summary>Whether a value SQLite returned can be sent as the given type.</summary>
        private static bool Fits(SqlType type, object sample)
        {
            if (sample == null) return true;
            switch (type)
            {
                case SqlType.NVarChar: return true;
                case SqlType.VarBinary: case SqlType.RowVersion: return sample is byte[];
                case SqlType.UniqueIdentifier: Guid g; return sample is string && Guid.TryParse((string)sample, out g);
                case SqlType.DateTime: case SqlType.DateTime2: case SqlType.SmallDateTime: case SqlType.Date: case SqlType.DateTimeOffset: case SqlType.Time:
                    return sample is string;
                default: return sample is long || sample is double;
            }
        }

        private bool IsAssignment(List<Token> t)
        {
            int k = 1;
            if (t.Count > k && t[k].Is("TOP")) k += t[k + 1].IsSymbol("(") ? 4 : 2;
            return t.Count > k + 1 && t[k].Kind == TokenKind.Variable && t[k + 1].IsSymbol("=");
        }

        /// <summary>SELECT @a = x, @b = y FROM …: runs the query and keeps the last row's values.</summary>
        private void AssignSelect(List<Token> t)
        {
            var targets = new List<string>();
            var rewritten = new List<Token> { t[0] };
            int k = 1, depth = 0;
            while (k < t.Count)
            {
                if (depth == 0 && t[k].Kind == TokenKind.Variable && k + 1 < t.Count && t[k + 1].IsSymbol("=")
                    && (rewritten.Count == 1 || rewritten[rewritten.Count - 1].IsSymbol(",") || rewritten[rewritten.Count - 1].IsSymbol(")")))
                {
                    targets.Add(t[k].Value);
                    k += 2;
                    continue;
                }
                if (t[k].IsSymbol("(")) depth++;
                else if (t[k].IsSymbol(")")) depth--;
                rewritten.Add(t[k++]);
            }
            var tr = new Translator(this);
            using (var cmd = Command(tr.Translate(rewritten), tr.Variables))
            using (var r = cmd.ExecuteReader())
            {
                int n = 0;
                while (r.Read())
                {
                    n++;
                    for (int c = 0; c < targets.Count; c++) SetVariable(targets[c], r.GetValue(c));
                }
                rowcount = n;
            }
        }

        // ---------------------------------------------------------------- variables

        private static bool Same(string a, string b) { return string.Equals(a, b, StringComparison.OrdinalIgnoreCase); }

        private Var Find(string name)
        {
            Var v;
            if (!frame.Vars.TryGetValue(name.ToLowerInvariant(), out v))
                throw new SqlError(137, "Must declare the scalar variable \"" + name + "\".");
            return v;
        }

        private void SetVariable(string name, object value)
        {
            Var v;
            if (!frame.Vars.TryGetValue(name.ToLowerInvariant(), out v)) frame.Vars[name.ToLowerInvariant()] = v = new Var();
            v.Value = Coerce(value, v.Type);
        }

        public bool VariableIsText(string name)
        {
            Var v;
            if (!frame.Vars.TryGetValue(name.ToLowerInvariant(), out v)) return false;
            return v.Type != null ? v.Type.Type == SqlType.NVarChar : v.Value is string;
        }

        public Column VariableType(string name)
        {
            Var v;
            return frame.Vars.TryGetValue(name.ToLowerInvariant(), out v) ? v.Type : null;
        }

        public object SystemVariable(string name)
        {
            switch (name.ToUpperInvariant())
            {
                case "ROWCOUNT": return rowcount;
                case "TRANCOUNT": return (long)trancount;
                // @@ERROR is always 0 in this stub, unlike SQL Server, where it holds the error
                // number of the statement just run.
                case "ERROR": return 0L;
                // SQLite's last_insert_rowid() also counts inserts into tables that have no
                // identity column. SQL Server's @@IDENTITY stays NULL until a value is inserted
                // into an identity column.
                case "IDENTITY": return Scalar("SELECT last_insert_rowid()");
                case "VERSION": return "Microsoft SQL Server 2012 - 11.0.3128.0 (stand-in on SQLite " + Scalar("SELECT sqlite_version()") + ")";
                // Every connection gets the same fixed session id here. SQL Server gives each
                // session its own @@SPID.
                case "SPID": return 51L;
                case "SERVERNAME": return Environment.MachineName;
                // The language is fixed here because Set ignores SET LANGUAGE. In SQL Server, SET
                // LANGUAGE changes @@LANGUAGE for the session.
                case "LANGUAGE": return "us_english";
                // This is always 7, because Set ignores SET DATEFIRST. In SQL Server, SET
                // DATEFIRST changes @@DATEFIRST for the session.
                case "DATEFIRST": return 7L;
                // Only the NOCOUNT bit (512) is ever set here. SQL Server also reports its other
                // session options in this mask, such as ANSI_NULLS and XACT_ABORT.
                case "OPTIONS": return nocount ? 512L : 0L;
                default: throw new SqlError(137, "Must declare the scalar variable \"@@" + name + "\".");
            }
        }

        /// <summary>A value in the form SQLite stores for the declared type.</summary>
        private static object Coerce(object v, Column type)
        {
            v = Wire.ToStorage(v);
            if (v is DBNull || type == null) return v;
            switch (type.Type)
            {
                case SqlType.NVarChar: return Wire.ToText(v);
                case SqlType.VarBinary: case SqlType.RowVersion: return Wire.ToBytes(v);
                case SqlType.Bit: return Wire.ToBool(v) ? 1L : 0L;
                case SqlType.TinyInt: case SqlType.SmallInt: case SqlType.Int: case SqlType.BigInt:
                    return v is string ? (long)double.Parse((string)v, CultureInfo.InvariantCulture) : Convert.ToInt64(v, CultureInfo.InvariantCulture);
                case SqlType.Real: case SqlType.Float: case SqlType.Decimal: case SqlType.Money:
                    return Convert.ToDouble(v, CultureInfo.InvariantCulture);
                case SqlType.UniqueIdentifier: return Wire.ToGuid(v).ToString().ToUpperInvariant();
                case SqlType.Time: case SqlType.DateTimeOffset: return v;
                default: return Functions.ConvertValue(type.Type == SqlType.Date ? "date" : "datetime2", v, -1);
            }
        }

        private void Declare(List<Token> t)
        {
            foreach (var item in Split(t, 0, t.Count))
            {
                int k = item.Key;
                var name = t[k++].Value;
                if (k < item.Value && t[k].Is("AS")) k++;
                if (k < item.Value && t[k].Is("TABLE"))
                    throw new SqlError(102, "Table variables are not supported.");
                int typeEnd = k + 1;
                if (typeEnd < item.Value && t[typeEnd].IsSymbol("(")) typeEnd = Close(t, typeEnd) + 1;
                byte p, s;
                var type = Types.Parse(TypeText(t, k, typeEnd), out p, out s);
                var v = new Var { Type = new Column(name, type) { Precision = p, Scale = s } };
                frame.Vars[name.ToLowerInvariant()] = v;
                if (typeEnd < item.Value && t[typeEnd].IsSymbol("="))
                    v.Value = Coerce(Eval(t.GetRange(typeEnd + 1, item.Value - typeEnd - 1)), v.Type);
            }
        }

        private void Set(List<Token> t)
        {
            if (t.Count >= 2 && t[0].Kind == TokenKind.Variable && t[1].Kind == TokenKind.Symbol && t[1].Value.EndsWith("="))
            {
                var v = Find(t[0].Value);
                var expr = t.GetRange(2, t.Count - 2);
                if (t[1].Value.Length == 2)
                    expr = new[] { t[0], new Token(TokenKind.Symbol, t[1].Value.Substring(0, 1), t[1].Value.Substring(0, 1)), new Token(TokenKind.Symbol, "(", "(") }
                        .Concat(expr).Concat(new[] { new Token(TokenKind.Symbol, ")", ")") }).ToList();
                v.Value = Coerce(Eval(expr), v.Type);
                return;
            }
            if (t.Count >= 2 && t[0].Is("NOCOUNT")) nocount = t[1].Is("ON");
            // Other session options (XACT_ABORT, ANSI_NULLS, TRANSACTION ISOLATION LEVEL, IDENTITY_INSERT …) change nothing here.
        }

        private object Eval(List<Token> expression)
        {
            var tr = new Translator(this);
            using (var cmd = Command("SELECT " + tr.Translate(expression), tr.Variables))
            using (var r = cmd.ExecuteReader())
                return r.Read() ? Wire.ToStorage(r.GetValue(0)) : DBNull.Value;
        }

        private bool IsTrue(List<Token> condition)
        {
            var expr = new[] { new Token(TokenKind.Word, "CASE", "CASE"), new Token(TokenKind.Word, "WHEN", "WHEN") }.Concat(condition)
                .Concat(new[] { "THEN", "1", "ELSE", "0", "END" }.Select(w => new Token(char.IsDigit(w[0]) ? TokenKind.Number : TokenKind.Word, w, w))).ToList();
            return Convert.ToInt64(Eval(expr), CultureInfo.InvariantCulture) == 1;
        }

        // ---------------------------------------------------------------- procedures

        /// <summary>The last part of a dotted name starting at t[k].</summary>
        public static string ProcName(List<Token> t, int k)
        {
            string name = t[k].Value;
            while (k + 2 < t.Count && t[k + 1].IsSymbol(".")) { k += 2; name = t[k].Value; }
            return name;
        }

        private void DefineProcedure(ProcStmt p)
        {
            bool exists = Convert.ToInt64(Scalar("SELECT COUNT(*) FROM " + Catalog.Procedures + " WHERE name = " + Translator.Quote(p.Name))) > 0;
            var t = Lexer.Tokenize(p.Definition);
            bool createOrAlter = t.Count > 2 && t[1].Is("OR");
            if (p.Create && exists && !createOrAlter)
                throw new SqlError(2714, "There is already an object named '" + p.Name + "' in the database.");
            if (!p.Create && !exists)
                throw new SqlError(208, "Invalid object name '" + p.Name + "'.");
            Exec("INSERT OR REPLACE INTO " + Catalog.Procedures + " (name, definition) VALUES (" + Translator.Quote(p.Name) + ", " + Translator.Quote(p.Definition) + ")");
            output.Done(0, 0xC6, 0);
        }

        /// <summary>Parameters of a procedure or of sp_executesql, up to AS; returns them and where the body starts.</summary>
        private Tuple<List<ProcParam>, int> ParseParams(List<Token> t, int k)
        {
            var list = new List<ProcParam>();
            if (k < t.Count && t[k].IsSymbol("(")) k++;
            while (k < t.Count && t[k].Kind == TokenKind.Variable)
            {
                var p = new ProcParam { Name = t[k++].Value };
                if (t[k].Is("AS")) k++;
                int typeEnd = k + 1;
                if (typeEnd < t.Count && t[typeEnd].IsSymbol("(")) typeEnd = Close(t, typeEnd) + 1;
                byte pr, sc;
                p.Type = new Column(p.Name, Types.Parse(TypeText(t, k, typeEnd), out pr, out sc)) { Precision = pr, Scale = sc };
                k = typeEnd;
                while (k < t.Count && !t[k].IsSymbol(",") && !t[k].Is("AS") && !t[k].IsSymbol(")") && !t[k].Is("WITH"))
                {
                    if (t[k].IsSymbol("="))
                    {
                        int start = ++k;
                        if (t[k].IsSymbol("-")) k++;
                        k++;
                        p.Default = t.GetRange(start, k - start);
                        continue;
                    }
                    if (t[k].Is("OUT", "OUTPUT")) p.Output = true;
                    k++;
                }
                list.Add(p);
                if (k < t.Count && t[k].IsSymbol(",")) k++;
            }
            if (k < t.Count && t[k].IsSymbol(")")) k++;
            return Tuple.Create(list, k);
        }

        /// <summary>Calls a stored procedure; arguments by name (with @) or by position. Returns its return status.</summary>
        private int Call(string name, List<KeyValuePair<string, object>> args, Dictionary<string, object> outputs)
        {
            var definition = Scalar("SELECT definition FROM " + Catalog.Procedures + " WHERE name = " + Translator.Quote(name)) as string;
            if (definition == null)
            {
                if (name.Equals("sp_rename", StringComparison.OrdinalIgnoreCase))
                {
                    Ddl.Rename(this, Convert.ToString(args[0].Value), Convert.ToString(args[1].Value), args.Count > 2 ? Convert.ToString(args[2].Value) : null);
                    Changed();
                    return 0;
                }
                throw new SqlError(2812, "Could not find stored procedure '" + name + "'.");
            }
            var t = Lexer.Tokenize(definition);
            int k = 0;
            while (!t[k].Is("PROC", "PROCEDURE")) k++;
            k++;
            while (k + 1 < t.Count && t[k + 1].IsSymbol(".")) k += 2;
            k++;
            if (k + 1 < t.Count && t[k].IsSymbol(";")) k += 2;
            var parsed = ParseParams(t, k);
            k = parsed.Item2;
            while (!t[k].Is("AS")) k++;
            string body = definition.Substring(t[k].Pos + 2);

            var inner = new Frame();
            for (int n = 0; n < parsed.Item1.Count; n++)
            {
                var p = parsed.Item1[n];
                int at = args.FindIndex(a => Same(a.Key, p.Name));
                if (at < 0 && n < args.Count && string.IsNullOrEmpty(args[n].Key)) at = n;
                object value;
                if (at >= 0 && !(args[at].Value is DefaultArgument)) value = args[at].Value;
                else if (p.Default != null) value = Eval(p.Default);
                else throw new SqlError(201, "Procedure or function '" + name + "' expects parameter '" + p.Name + "', which was not supplied.");
                inner.Vars[p.Name.ToLowerInvariant()] = new Var { Type = p.Type, Value = Coerce(value, p.Type) };
            }
            foreach (var a in args)
                if (!string.IsNullOrEmpty(a.Key) && !parsed.Item1.Any(p => Same(p.Name, a.Key)))
                    throw new SqlError(8145, a.Key + " is not a parameter for procedure " + name + ".");
            var outer = frame;
            bool outerNocount = nocount;
            frame = inner;
            try { Run(Parser.Parse(body)); }
            finally { frame = outer; nocount = outerNocount; }
            foreach (var p in parsed.Item1.Where(p => p.Output)) outputs[p.Name] = inner.Vars[p.Name.ToLowerInvariant()].Value;
            return inner.ReturnValue;
        }

        private class DefaultArgument { }

        /// <summary>EXEC proc args, EXEC @status = proc args, EXEC (string) and EXEC sp_executesql.</summary>
        private void Exec(List<Token> t)
        {
            if (t[0].IsSymbol("("))
            {
                var text = Convert.ToString(Eval(t));
                var outer = frame;
                frame = new Frame();
                try { Run(Parser.Parse(text)); }
                finally { frame = outer; }
                return;
            }
            int k = 0;
            string statusVariable = null;
            if (t[0].Kind == TokenKind.Variable && t.Count > 1 && t[1].IsSymbol("=")) { statusVariable = t[0].Value; k = 2; }
            string name = ProcName(t, k);
            while (k + 1 < t.Count && t[k + 1].IsSymbol(".")) k += 2;
            k++;
            var args = new List<KeyValuePair<string, object>>();
            var outputs = new List<KeyValuePair<string, string>>();
            foreach (var item in Split(t, k, t.Count))
            {
                int s = item.Key, e = item.Value;
                string argName = null;
                if (e - s >= 3 && t[s].Kind == TokenKind.Variable && t[s + 1].IsSymbol("=")) { argName = t[s].Value; s += 2; }
                if (t[e - 1].Is("OUT", "OUTPUT"))
                {
                    e--;
                    outputs.Add(new KeyValuePair<string, string>(argName ?? "#" + args.Count, t[s].Value));
                }
                object value = e - s == 1 && t[s].Is("DEFAULT") ? new DefaultArgument() : Eval(t.GetRange(s, e - s));
                args.Add(new KeyValuePair<string, object>(argName, value));
            }
            int status;
            if (name.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase))
            {
                var declared = args.Count > 1 ? ParseParams(Lexer.Tokenize(Convert.ToString(args[1].Value)), 0).Item1 : new List<ProcParam>();
                var inner = new Frame();
                for (int n = 0; n < declared.Count; n++)
                {
                    int at = args.FindIndex(a => Same(a.Key, declared[n].Name));
                    if (at < 0 && n + 2 < args.Count) at = n + 2;
                    inner.Vars[declared[n].Name.ToLowerInvariant()] = new Var { Type = declared[n].Type, Value = at < 0 ? DBNull.Value : Coerce(args[at].Value, declared[n].Type) };
                }
                var outer = frame;
                frame = inner;
                try { Run(Parser.Parse(Convert.ToString(args[0].Value))); }
                finally { frame = outer; }
                foreach (var o in outputs)
                {
                    Var v;
                    if (inner.Vars.TryGetValue(o.Key.ToLowerInvariant(), out v)) SetVariable(o.Value, v.Value);
                }
                status = 0;
            }
            else
            {
                var results = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
                status = Call(name, args, results);
                foreach (var o in outputs)
                {
                    object v;
                    if (results.TryGetValue(o.Key, out v)) SetVariable(o.Value, v);
                }
            }
            if (statusVariable != null) SetVariable(statusVariable, (long)status);
        }

        // ---------------------------------------------------------------- transactions

        private byte[] Descriptor { get { return BitConverter.GetBytes(transactionId); } }

        private void Begin()
        {
            if (trancount == 0)
            {
                Exec("BEGIN IMMEDIATE");
                transactionId++;
                output.EnvChangeBinary(8, Descriptor, new byte[0]);
            }
            trancount++;
        }

        private void Commit()
        {
            if (trancount == 0) throw new SqlError(3902, "The COMMIT TRANSACTION request has no corresponding BEGIN TRANSACTION.");
            if (--trancount == 0)
            {
                Exec("COMMIT");
                output.EnvChangeBinary(9, new byte[0], Descriptor);
            }
        }

        private void Rollback(string savepoint)
        {
            if (savepoint != null && trancount > 0) { Exec("ROLLBACK TO [" + savepoint + "]"); return; }
            if (trancount == 0) throw new SqlError(3903, "The ROLLBACK TRANSACTION request has no corresponding BEGIN TRANSACTION.");
            Exec("ROLLBACK");
            trancount = 0;
            output.EnvChangeBinary(10, new byte[0], Descriptor);
        }

        // ---------------------------------------------------------------- SQLite access

        public SqliteCommand Command(string sql, IEnumerable<string> variables)
        {
            var cmd = new SqliteCommand(sql, db);
            foreach (var name in variables)
                cmd.Parameters.Add(new SqliteParameter(name, Find(name).Value));
            return cmd;
        }

        public int Exec(string sql)
        {
            if (Log) Console.Error.WriteLine("  sqlite: " + sql);
            using (var cmd = new SqliteCommand(sql, db)) return cmd.ExecuteNonQuery();
        }

        public object Scalar(string sql)
        {
            using (var cmd = new SqliteCommand(sql, db))
            {
                var v = cmd.ExecuteScalar();
                return v is DBNull ? null : v;
            }
        }

        /// <summary>The SQL Server type of a column of that name in any table (for result columns SQLite cannot type).</summary>
        public Column ColumnType(string name)
        {
            if (columns == null)
            {
                var map = new Dictionary<string, Column>(StringComparer.OrdinalIgnoreCase);
                using (var cmd = new SqliteCommand("SELECT p.name, p.type FROM main.sqlite_master AS m, pragma_table_info(m.name) AS p WHERE m.type = 'table'", db))
                using (var r = cmd.ExecuteReader())
                    while (r.Read())
                    {
                        byte precision, scale;
                        var type = Types.Find(r.GetString(1), out precision, out scale);
                        if (type != null && !map.ContainsKey(r.GetString(0))) map[r.GetString(0)] = new Column(r.GetString(0), type.Value) { Precision = precision, Scale = scale };
                    }
                columns = map;
            }
            Column c;
            return columns.TryGetValue(name, out c) ? c : null;
        }

        private void RefreshDatabases()
        {
            Exec("DELETE FROM [sys.DATABASES]");
            var names = Program.Databases();
            for (int k = 0; k < names.Count; k++)
                Exec("INSERT INTO [sys.DATABASES] (name, database_id) VALUES (" + Translator.Quote(names[k]) + ", " + (k + 1) + ")");
        }

        // ---------------------------------------------------------------- helpers

        public static int Close(List<Token> t, int open)
        {
            int depth = 0;
            for (int k = open; k < t.Count; k++)
            {
                if (t[k].IsSymbol("(")) depth++;
                else if (t[k].IsSymbol(")") && --depth == 0) return k;
            }
            throw new SqlError(102, "Incorrect syntax near '('.");
        }

        /// <summary>The comma-separated items of t[s..e) at the top level, as [start, end) pairs.</summary>
        public static List<KeyValuePair<int, int>> Split(List<Token> t, int s, int e)
        {
            var items = new List<KeyValuePair<int, int>>();
            int depth = 0, start = s;
            for (int k = s; k < e; k++)
            {
                if (t[k].IsSymbol("(")) depth++;
                else if (t[k].IsSymbol(")")) depth--;
                else if (depth == 0 && t[k].IsSymbol(",")) { items.Add(new KeyValuePair<int, int>(start, k)); start = k + 1; }
            }
            if (e > start) items.Add(new KeyValuePair<int, int>(start, e));
            return items;
        }

        public static string TypeText(List<Token> t, int s, int e)
        {
            var sb = new StringBuilder();
            for (int k = s; k < e; k++) sb.Append(t[k].Kind == TokenKind.Quoted ? t[k].Value : t[k].Text);
            return sb.ToString();
        }

        /// <summary>SQLite's errors in SQL Server's numbers and words.</summary>
        private SqlError Map(Exception e)
        {
            var known = e as SqlError;
            if (known != null) return known;
            var message = e.Message.Split('\n').Last().Trim();
            if (Log) Console.Error.WriteLine("  error: " + e);
            var m = System.Text.RegularExpressions.Regex.Match(message, "^(UNIQUE|NOT NULL|FOREIGN KEY|CHECK) constraint failed:? ?(.*)$");
            if (m.Success)
            {
                var what = m.Groups[2].Value;
                string table = what.Contains(".") ? what.Substring(0, what.IndexOf('.')) : "";
                switch (m.Groups[1].Value)
                {
                    case "UNIQUE":
                        {
                            var cols = what.Split(',').Select(c => c.Trim().Substring(c.Trim().IndexOf('.') + 1)).ToList();
                            string index = Ddl.UniqueIndexName(this, table, cols);
                            if (index == null)
                                return new SqlError(2627, "Violation of PRIMARY KEY constraint 'PK_dbo." + table + "'. Cannot insert duplicate key in object 'dbo." + table + "'.") { Severity = 14 };
                            return new SqlError(2601, "Cannot insert duplicate key row in object 'dbo." + table + "' with unique index '" + index + "'.") { Severity = 14 };
                        }
                    case "NOT NULL":
                        return new SqlError(515, "Cannot insert the value NULL into column '" + what.Substring(what.IndexOf('.') + 1) + "', table '" + Database + ".dbo." + table + "'; column does not allow nulls.");
                    case "FOREIGN KEY":
                        return new SqlError(547, "The statement conflicted with a FOREIGN KEY constraint in database \"" + Database + "\".");
                    default:
                        return new SqlError(547, "The statement conflicted with a CHECK constraint " + what + ".");
                }
            }
            m = System.Text.RegularExpressions.Regex.Match(message, "^no such table: (?:main\\.)?(.*)$");
            if (m.Success) return new SqlError(208, "Invalid object name '" + m.Groups[1].Value + "'.");
            m = System.Text.RegularExpressions.Regex.Match(message, "^no such column: (.*)$");
            if (m.Success) return new SqlError(207, "Invalid column name '" + m.Groups[1].Value.Substring(m.Groups[1].Value.LastIndexOf('.') + 1) + "'.");
            m = System.Text.RegularExpressions.Regex.Match(message, "^(?:table|index|view) (.*) already exists$");
            if (m.Success) return new SqlError(2714, "There is already an object named '" + m.Groups[1].Value.Trim('"', '[', ']') + "' in the database.");
            m = System.Text.RegularExpressions.Regex.Match(message, "^near \"(.*)\": syntax error$");
            if (m.Success) return new SqlError(102, "Incorrect syntax near '" + m.Groups[1].Value + "'.");
            if (message.Contains("database is locked")) return new SqlError(1222, "Lock request time out period exceeded.");
            if (e is SqliteException || e is FormatException || e is InvalidCastException || e is ArgumentException || e is OverflowException)
                return new SqlError(50000, message);
            return new SqlError(50000, e.GetType().Name + ": " + message);
        }
    }

    /// <summary>The token stream of one reply: each statement's DONE is held back until it is known whether more follows.</summary>
    public class Output
    {
        private readonly TokenWriter w;
        private readonly bool procedure;
        private bool pending, failed;
        public readonly List<SqlError> Errors = new List<SqlError>();
        private ushort status, command;
        private long count;

        public Output(TokenWriter w, bool procedure) { this.w = w; this.procedure = procedure; }

        private void Flush()
        {
            if (!pending) return;
            w.Done(procedure ? (byte)0xFF : (byte)0xFD, (ushort)(status | TokenWriter.DoneMore), command, count);
            pending = false;
        }

        public void Done(ushort status, ushort command, long count)
        {
            Flush();
            pending = true;
            this.status = status; this.command = command; this.count = count;
        }

        public void Result(List<Column> columns, List<object[]> rows)
        {
            Flush();
            w.ColumnMetadata(columns);
            foreach (var row in rows) w.Row(columns, row);
        }

        public void Error(SqlError e)
        {
            Flush();
            w.Message(true, e.Number, e.State, e.Severity, e.Message, "", 1);
            Errors.Add(e);
            failed = true;
            Done(TokenWriter.DoneError, 0, 0);
        }

        public void Info(int number, string text) { Flush(); w.Message(false, number, 1, 0, text, "", 1); }
        public void EnvChange(byte type, string value, string old) { Flush(); w.EnvChange(type, value, old); }
        public void EnvChangeBinary(byte type, byte[] value, byte[] old) { Flush(); w.EnvChangeBinary(type, value, old); }

        /// <summary>Ends the reply: a batch with a final DONE, a procedure call with its status, output parameters and DONEPROC.</summary>
        public void Finish(int? returnStatus, List<Parameter> outputs)
        {
            if (!procedure)
            {
                if (pending) w.Done(0xFD, failed ? (ushort)(status | TokenWriter.DoneError) : status, command, count);
                else w.Done(0xFD, failed ? TokenWriter.DoneError : (ushort)0, 0, 0);
                return;
            }
            Flush();
            w.ReturnStatus(returnStatus ?? 0);
            if (outputs != null) for (int k = 0; k < outputs.Count; k++) w.ReturnValue(k, outputs[k]);
            w.Done(0xFE, failed ? TokenWriter.DoneError : (ushort)0, 0xE0, 0);
        }
    }
}
