// Part of the SQL Server stand-in (see Program.cs): SQL Server DDL (CREATE TABLE/INDEX, ALTER TABLE, sp_rename) on SQLite.
// Columns keep their SQL Server type names, so that result sets are typed from them; text and GUID columns compare
// case-insensitively as under SQL Server's default collation. Index names are per table in SQL Server and global in
// SQLite, so an index is stored as "table$name". Constraints added later are written into the table's definition.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Mono.Data.Sqlite;

namespace SqlServer
{
    public static class Ddl
    {
        private static readonly string[] ColumnKeywords =
            { "CONSTRAINT", "NOT", "NULL", "PRIMARY", "UNIQUE", "CHECK", "REFERENCES", "FOREIGN", "COLLATE", "IDENTITY", "ROWGUIDCOL", "DEFAULT", "SPARSE" };

        /// <summary>The table named at t[k] (schema and database dropped); k moves past the name.</summary>
        private static string TableName(List<Token> t, ref int k)
        {
            // With schema and database dropped, dbo.T and another schema's T name the same SQLite
            // table, while SQL Server keeps them apart.
            string name = t[k].Value;
            while (k + 2 < t.Count && t[k + 1].IsSymbol(".")) { k += 2; name = t[k].Value; }
            k++;
            return name;
        }

        /// <summary>Drops what SQLite has no use for: storage options, filegroups, clustering.</summary>
        private static List<Token> Clean(List<Token> t)
        {
            var list = new List<Token>();
            for (int k = 0; k < t.Count; k++)
            {
                var tok = t[k];
                if (tok.Is("WITH") && k + 1 < t.Count && t[k + 1].IsSymbol("("))
                {
                    int close = Engine.Close(t, k + 1);
                    if (t.Skip(k + 1).Take(close - k).Any(x => x.IsSymbol("="))) { k = close; continue; }
                }
                if (tok.Is("ON") && list.Count > 0 && list[list.Count - 1].IsSymbol(")") && k + 1 < t.Count && t[k + 1].IsName
                    && !t[k + 1].Is("DELETE", "UPDATE") && (k + 2 >= t.Count || !(t[k + 2].IsSymbol("(") || t[k + 2].IsSymbol("."))))
                {
                    k++;
                    continue;
                }
                if (tok.Is("TEXTIMAGE_ON", "FILESTREAM_ON")) { k++; continue; }
                if (tok.Is("CLUSTERED", "NONCLUSTERED", "ROWGUIDCOL", "SPARSE", "FILESTREAM")) continue;
                if (tok.Is("NOT") && k + 2 < t.Count && t[k + 1].Is("FOR") && t[k + 2].Is("REPLICATION")) { k += 2; continue; }
                list.Add(tok);
            }
            return list;
        }

        private static string Translate(Engine engine, List<Token> t, int s, int e)
        {
            return new Translator(engine).Translate(t.GetRange(s, e - s));
        }

        public static string CreateTable(Engine engine, List<Token> tokens)
        {
            var t = Clean(tokens);
            int k = 2;
            string table = TableName(t, ref k);
            bool temp = table.StartsWith("#");
            int open = k, close = Engine.Close(t, open);
            var items = Engine.Split(t, open + 1, close);
            // An IDENTITY column that is the whole primary key becomes SQLite's INTEGER PRIMARY KEY AUTOINCREMENT.
            string identity = null;
            foreach (var item in items)
                if (!IsConstraint(t[item.Key]) && t.Skip(item.Key).Take(item.Value - item.Key).Any(x => x.Is("IDENTITY"))) identity = t[item.Key].Value;
            var keyColumns = items.Where(i => IsConstraint(t[i.Key]) && t.Skip(i.Key).Take(i.Value - i.Key).Any(x => x.Is("PRIMARY")))
                .Select(i => t.Skip(i.Key).Take(i.Value - i.Key).Where(x => x.IsName && !x.Is("CONSTRAINT", "PRIMARY", "KEY", "ASC", "DESC")).Skip(t[i.Key].Is("CONSTRAINT") ? 1 : 0).Select(x => x.Value).ToList())
                .FirstOrDefault();
            bool identityKey = identity != null && (keyColumns == null || (keyColumns.Count == 1 && keyColumns[0].Equals(identity, StringComparison.OrdinalIgnoreCase)));
            var parts = new List<string>();
            foreach (var item in items)
            {
                if (IsConstraint(t[item.Key]))
                {
                    if (identityKey && keyColumns != null && t.Skip(item.Key).Take(item.Value - item.Key).Any(x => x.Is("PRIMARY"))) continue;
                    parts.Add(Translate(engine, t, item.Key, item.Value));
                }
                else parts.Add(ColumnDefinition(engine, t, item.Key, item.Value, identityKey));
            }
            return "CREATE " + (temp ? "TEMP " : "") + "TABLE [" + table + "] (" + string.Join(", ", parts) + ")";
        }

        private static bool IsConstraint(Token first) { return first.Is("CONSTRAINT", "PRIMARY", "UNIQUE", "FOREIGN", "CHECK", "INDEX"); }

        /// <summary>One column: its SQL Server type name kept ((max) as (-1)), a collation, defaults as expressions.</summary>
        private static string ColumnDefinition(Engine engine, List<Token> t, int s, int e, bool identityKey)
        {
            var sb = new StringBuilder("[" + t[s].Value + "]");
            int k = s + 1;
            if (k < e && t[k].Is("AS")) return sb + " AS (" + Translate(engine, t, k + 1, e) + ")";
            string type = t[k].Value;
            k++;
            if (k < e && t[k].IsSymbol("("))
            {
                int close = Engine.Close(t, k);
                type += "(" + string.Join(",", t.Skip(k + 1).Take(close - k - 1).Where(x => !x.IsSymbol(",")).Select(x => x.Is("MAX") ? "-1" : x.Text)) + ")";
                k = close + 1;
            }
            byte precision, scale;
            var sqlType = Types.Find(type, out precision, out scale);
            bool identity = t.Skip(k).Take(e - k).Any(x => x.Is("IDENTITY"));
            // An IDENTITY column that is not the whole primary key keeps its plain type, and its
            // IDENTITY clause is skipped below, so it gets no generated values. The seed and
            // increment are ignored even for the key; SQL Server generates values for every
            // IDENTITY column from its seed.
            if (identity && identityKey) sb.Append(" INTEGER PRIMARY KEY AUTOINCREMENT");
            else sb.Append(' ').Append(type);
            // SQLite's NOCASE folds only ASCII letters, so non-ASCII text compares
            // case-sensitively here, unlike under SQL Server's case-insensitive collations. Accent
            // sensitivity in a collation name is not taken into account either.
            string collation = sqlType == SqlType.NVarChar || sqlType == SqlType.UniqueIdentifier ? "NOCASE" : null;
            var rest = new StringBuilder();
            while (k < e)
            {
                var tok = t[k];
                if (tok.Is("IDENTITY"))
                {
                    k++;
                    if (k < e && t[k].IsSymbol("(")) k = Engine.Close(t, k) + 1;
                    continue;
                }
                if (tok.Is("COLLATE"))
                {
                    collation = t[k + 1].Value.IndexOf("_CS", StringComparison.OrdinalIgnoreCase) >= 0 || t[k + 1].Value.EndsWith("_BIN") ? "BINARY" : "NOCASE";
                    k += 2;
                    continue;
                }
                if (tok.Is("DEFAULT"))
                {
                    int end = k + 1;
                    if (t[end].IsSymbol("(")) end = Engine.Close(t, end) + 1;
                    else while (end < e && !ColumnKeywords.Any(w => t[end].Is(w))) end++;
                    rest.Append(" DEFAULT (").Append(Translate(engine, t, k + 1, end)).Append(')');
                    k = end;
                    continue;
                }
                if (tok.Is("PRIMARY") && identity && identityKey) { k += 2; continue; }
                if (tok.Is("REFERENCES", "CHECK"))
                {
                    rest.Append(' ').Append(Translate(engine, t, k, e));
                    break;
                }
                rest.Append(' ').Append(tok.Kind == TokenKind.Quoted ? "[" + tok.Value + "]" : tok.Text);
                k++;
            }
            if (collation != null && !(identity && identityKey)) sb.Append(" COLLATE ").Append(collation);
            return sb.Append(rest).ToString();
        }

        public static string CreateIndex(Engine engine, List<Token> tokens)
        {
            var t = Clean(tokens);
            bool unique = t[1].Is("UNIQUE");
            int k = 1;
            while (!t[k].Is("INDEX")) k++;
            string name = t[k + 1].Value;
            k += 3; // name ON
            string table = TableName(t, ref k);
            int close = Engine.Close(t, k);
            var sb = new StringBuilder("CREATE " + (unique ? "UNIQUE " : "") + "INDEX [" + table + "$" + name + "] ON [" + table + "] (" + Translate(engine, t, k + 1, close) + ")");
            k = close + 1;
            if (k < t.Count && t[k].Is("INCLUDE")) k = Engine.Close(t, k + 1) + 1;
            if (k < t.Count && t[k].Is("WHERE")) sb.Append(" WHERE ").Append(Translate(engine, t, k + 1, t.Count));
            return sb.ToString();
        }

        public static string DropIndex(Engine engine, List<Token> t)
        {
            int k = 2;
            bool ifExists = t[k].Is("IF");
            if (ifExists) k += 2;
            string name, table;
            if (k + 1 < t.Count && t[k + 1].Is("ON"))
            {
                name = t[k].Value;
                k += 2;
                table = TableName(t, ref k);
            }
            else
            {
                var parts = new List<string> { t[k].Value };
                while (k + 2 < t.Count && t[k + 1].IsSymbol(".")) { k += 2; parts.Add(t[k].Value); }
                name = parts[parts.Count - 1];
                table = parts[parts.Count - 2];
            }
            return "DROP INDEX " + (ifExists ? "IF EXISTS " : "") + "[" + table + "$" + name + "]";
        }

        // ---------------------------------------------------------------- ALTER TABLE

        public static void AlterTable(Engine engine, List<Token> tokens)
        {
            var t = Clean(tokens);
            int k = 2;
            string table = TableName(t, ref k);
            if (t[k].Is("WITH") && t[k + 1].Is("CHECK", "NOCHECK")) k += 2;
            // CHECK and NOCHECK CONSTRAINT do nothing here. A constraint stays enforced after
            // NOCHECK, whereas SQL Server stops checking it.
            if (t[k].Is("CHECK", "NOCHECK") && t[k + 1].Is("CONSTRAINT")) return;
            if (t[k].Is("ADD"))
            {
                foreach (var item in Engine.Split(t, k + 1, t.Count))
                {
                    // New columns go through SQLite's ADD COLUMN. It refuses PRIMARY KEY or UNIQUE
                    // columns, and NOT NULL columns without a non-null default even on an empty
                    // table, where SQL Server accepts them.
                    if (IsConstraint(t[item.Key]) || t[item.Key].Is("DEFAULT")) AddConstraint(engine, table, t, item.Key, item.Value);
                    else engine.Exec("ALTER TABLE [" + table + "] ADD COLUMN " + ColumnDefinition(engine, t, item.Key, item.Value, false));
                }
                return;
            }
            if (t[k].Is("DROP"))
            {
                k++;
                bool constraint = t[k].Is("CONSTRAINT");
                if (t[k].Is("CONSTRAINT", "COLUMN")) k++;
                if (t[k].Is("IF") && t[k + 1].Is("EXISTS")) k += 2;
                foreach (var item in Engine.Split(t, k, t.Count))
                {
                    string name = t[item.Key].Value;
                    if (constraint || (!tokens.Any(x => x.Is("COLUMN")) && FindConstraint(engine, table, name))) DropConstraint(engine, table, name);
                    else engine.Exec("ALTER TABLE [" + table + "] DROP COLUMN [" + name + "]");
                }
                return;
            }
            if (t[k].Is("ALTER") && t[k + 1].Is("COLUMN"))
            {
                string column = t[k + 2].Value;
                string definition = ColumnDefinition(engine, t, k + 2, t.Count, false);
                // Only the schema text changes, so stored values are neither converted nor checked
                // against the new type or NOT NULL. SQL Server converts each row and fails when
                // one does not fit.
                EditTable(engine, table, items =>
                {
                    int at = items.FindIndex(i => ElementName(i).Equals(column, StringComparison.OrdinalIgnoreCase));
                    if (at < 0) throw new SqlError(4924, "ALTER TABLE ALTER COLUMN failed because column '" + column + "' does not exist in table '" + table + "'.");
                    var old = Lexer.Tokenize(items[at]);
                    int d = old.FindIndex(x => x.Is("DEFAULT"));
                    if (d > 0 && old[d - 2].Is("CONSTRAINT")) d -= 2;
                    items[at] = definition + (d > 0 ? " " + items[at].Substring(old[d].Pos) : "");
                });
                return;
            }
            throw new SqlError(102, "Incorrect syntax near '" + t[k].Value + "'.");
        }

        private static void AddConstraint(Engine engine, string table, List<Token> t, int s, int e)
        {
            string name = null;
            int k = s;
            if (t[k].Is("CONSTRAINT")) { name = t[k + 1].Value; k += 2; }
            // A PRIMARY KEY added later becomes only a unique index, so its columns are not made
            // NOT NULL as under SQL Server. An unnamed one gets a random UQ_ name rather than a
            // PK__ name.
            if (t[k].Is("PRIMARY", "UNIQUE"))
            {
                int open = k + 1;
                while (!t[open].IsSymbol("(")) open++;
                engine.Exec("CREATE UNIQUE INDEX [" + table + "$" + (name ?? "UQ_" + table + "_" + Guid.NewGuid().ToString("N")) + "] ON [" + table + "] ("
                            + Translate(engine, t, open + 1, Engine.Close(t, open)) + ")");
                return;
            }
            if (t[k].Is("DEFAULT"))
            {
                int forAt = k + 1;
                while (!t[forAt].Is("FOR")) forAt++;
                string column = t[forAt + 1].Value;
                string clause = (name != null ? "CONSTRAINT [" + name + "] " : "") + "DEFAULT (" + Translate(engine, t, k + 1, forAt) + ")";
                EditTable(engine, table, items =>
                {
                    int at = items.FindIndex(i => ElementName(i).Equals(column, StringComparison.OrdinalIgnoreCase));
                    if (at < 0) throw new SqlError(1752, "Column '" + column + "' in table '" + table + "' is invalid for creating a default constraint.");
                    items[at] += " " + clause;
                });
                return;
            }
            // Foreign keys and checks are written into the stored definition without testing
            // existing rows. Even WITH CHECK leaves breaking rows in place, whereas SQL Server
            // rejects the ALTER.
            string text = (name != null ? "CONSTRAINT [" + name + "] " : "") + Translate(engine, t, k, e);
            EditTable(engine, table, items => items.Add(text));
        }

        private static bool FindConstraint(Engine engine, string table, string name)
        {
            bool found = false;
            EditTable(engine, table, items => found = items.Any(i => i.IndexOf("[" + name + "]", StringComparison.OrdinalIgnoreCase) >= 0 && i.IndexOf("CONSTRAINT", StringComparison.OrdinalIgnoreCase) >= 0), false);
            return found || engine.Scalar("SELECT name FROM sqlite_master WHERE type = 'index' AND name = " + Translator.Quote(table + "$" + name)) != null;
        }

        private static void DropConstraint(Engine engine, string table, string name)
        {
            if (engine.Scalar("SELECT name FROM sqlite_master WHERE type = 'index' AND name = " + Translator.Quote(table + "$" + name)) != null)
            {
                engine.Exec("DROP INDEX [" + table + "$" + name + "]");
                return;
            }
            EditTable(engine, table, items =>
            {
                for (int i = 0; i < items.Count; i++)
                {
                    var tokens = Lexer.Tokenize(items[i]);
                    int at = tokens.FindIndex(x => x.Is("CONSTRAINT"));
                    if (at < 0 || !tokens[at + 1].Value.Equals(name, StringComparison.OrdinalIgnoreCase)) continue;
                    if (at == 0) { items.RemoveAt(i); return; }
                    // A named DEFAULT inside a column definition: drop the clause up to the next one.
                    int end = at + 3;
                    if (end < tokens.Count && tokens[end].IsSymbol("(")) end = Engine.Close(tokens, end) + 1;
                    items[i] = items[i].Substring(0, tokens[at].Pos) + (end < tokens.Count ? items[i].Substring(tokens[end].Pos) : "");
                    return;
                }
                throw new SqlError(3728, "'" + name + "' is not a constraint.");
            });
        }

        private static string ElementName(string element) { return Lexer.Tokenize(element)[0].Value; }

        /// <summary>
        /// Rewrites a table's definition in place (the way SQLite documents for constraint and default changes that
        /// leave the stored rows as they are): the definition is split into its column and constraint items.
        /// </summary>
        private static void EditTable(Engine engine, string table, Action<List<string>> edit, bool write = true)
        {
            var sql = engine.Scalar("SELECT sql FROM sqlite_master WHERE type = 'table' AND name = " + Translator.Quote(table) + " COLLATE NOCASE") as string;
            if (sql == null) throw new SqlError(4902, "Cannot find the object \"" + table + "\" because it does not exist or you do not have permissions.");
            var t = Lexer.Tokenize(sql);
            int open = t.FindIndex(x => x.IsSymbol("(")), close = Engine.Close(t, open);
            var items = Engine.Split(t, open + 1, close).Select(i => sql.Substring(t[i.Key].Pos, t[i.Value - 1].Pos + t[i.Value - 1].Text.Length - t[i.Key].Pos)).ToList();
            edit(items);
            if (!write) return;
            string rewritten = sql.Substring(0, t[open].Pos + 1) + string.Join(", ", items) + sql.Substring(t[close].Pos);
            long version = Convert.ToInt64(engine.Scalar("PRAGMA schema_version"));
            engine.Exec("PRAGMA writable_schema = ON");
            try
            {
                engine.Exec("UPDATE sqlite_master SET sql = " + Translator.Quote(rewritten) + " WHERE type = 'table' AND name = " + Translator.Quote(table) + " COLLATE NOCASE");
                engine.Exec("PRAGMA schema_version = " + (version + 1));
            }
            finally { engine.Exec("PRAGMA writable_schema = OFF"); }
        }

        /// <summary>sp_rename 'table' / 'table.column' / 'table.index', 'new name'[, 'COLUMN' | 'INDEX' | 'OBJECT'].</summary>
        public static void Rename(Engine engine, string objectName, string newName, string type)
        {
            var parts = Lexer.Tokenize(objectName).Where(x => x.IsName).Select(x => x.Value).ToList();
            if (parts.Count > 1 && parts[0].Equals("dbo", StringComparison.OrdinalIgnoreCase)) parts.RemoveAt(0);
            newName = Lexer.Tokenize(newName).Last().Value;
            if (string.Equals(type, "COLUMN", StringComparison.OrdinalIgnoreCase))
                engine.Exec("ALTER TABLE [" + parts[0] + "] RENAME COLUMN [" + parts[1] + "] TO [" + newName + "]");
            else if (string.Equals(type, "INDEX", StringComparison.OrdinalIgnoreCase))
            {
                var sql = (string)engine.Scalar("SELECT sql FROM sqlite_master WHERE type = 'index' AND name = " + Translator.Quote(parts[0] + "$" + parts[1]));
                engine.Exec("DROP INDEX [" + parts[0] + "$" + parts[1] + "]");
                engine.Exec(sql.Replace("[" + parts[0] + "$" + parts[1] + "]", "[" + parts[0] + "$" + newName + "]"));
            }
            else
            {
                engine.Exec("ALTER TABLE [" + parts[0] + "] RENAME TO [" + newName + "]");
                // The table's indexes carry its name ("table$index"): they follow it.
                var indexes = new List<KeyValuePair<string, string>>();
                using (var cmd = engine.Command("SELECT name, sql FROM sqlite_master WHERE type = 'index' AND sql IS NOT NULL AND tbl_name = " + Translator.Quote(newName), new string[0]))
                using (var r = cmd.ExecuteReader())
                    while (r.Read()) indexes.Add(new KeyValuePair<string, string>(r.GetString(0), r.GetString(1)));
                foreach (var index in indexes.Where(i => i.Key.StartsWith(parts[0] + "$", StringComparison.OrdinalIgnoreCase)))
                {
                    engine.Exec("DROP INDEX [" + index.Key + "]");
                    engine.Exec(index.Value.Replace("[" + index.Key + "]", "[" + newName + index.Key.Substring(parts[0].Length) + "]"));
                }
            }
        }

        /// <summary>The SQL Server name of the unique index over exactly these columns; null for the primary key.</summary>
        public static string UniqueIndexName(Engine engine, string table, List<string> columns)
        {
            var indexes = new List<Tuple<string, string>>();
            using (var cmd = engine.Command("SELECT name, origin FROM pragma_index_list(" + Translator.Quote(table) + ") WHERE [unique] = 1", new string[0]))
            using (var r = cmd.ExecuteReader())
                while (r.Read()) indexes.Add(Tuple.Create(r.GetString(0), r.GetString(1)));
            foreach (var index in indexes)
            {
                var cols = new List<string>();
                using (var cmd = engine.Command("SELECT name FROM pragma_index_info(" + Translator.Quote(index.Item1) + ")", new string[0]))
                using (var r = cmd.ExecuteReader())
                    while (r.Read()) cols.Add(r.GetString(0));
                if (cols.Count != columns.Count || cols.Except(columns, StringComparer.OrdinalIgnoreCase).Any()) continue;
                if (index.Item2 == "pk") return null;
                return index.Item1.Contains("$") ? index.Item1.Substring(index.Item1.IndexOf('$') + 1) : index.Item1;
            }
            return null;
        }
    }
}
