// Part of the SQL Server stand-in (see Program.cs): rewrites one T-SQL statement or expression as SQLite SQL.
// Names lose their dbo schema, system views map to the catalog views of Catalog.cs, TOP and OFFSET/FETCH
// become LIMIT, T-SQL functions map to SQLite's or to those of Functions.cs, and + joins strings with ||.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;

namespace SqlServer
{
    public class Translator
    {
        private static readonly HashSet<string> Hints = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "NOLOCK", "READUNCOMMITTED", "READCOMMITTED", "ROWLOCK", "UPDLOCK", "HOLDLOCK", "READPAST", "TABLOCK", "TABLOCKX",
            "PAGLOCK", "NOWAIT", "SERIALIZABLE", "REPEATABLEREAD", "XLOCK", "INDEX", "FORCESEEK"
        };

        private static readonly HashSet<string> StringFunctions = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "LOWER", "UPPER", "LTRIM", "RTRIM", "TRIM", "SUBSTRING", "REPLACE", "LEFT", "RIGHT", "REVERSE", "REPLICATE", "SPACE",
            "STR", "CHAR", "NCHAR", "CONCAT", "STUFF", "FORMAT", "DB_NAME", "QUOTENAME"
        };

        private readonly Engine engine;
        private List<Token> t;

        /// <summary>Variables the statement reads, lower-cased as they are bound.</summary>
        public readonly HashSet<string> Variables = new HashSet<string>();
        private readonly Dictionary<string, Column> typed = new Dictionary<string, Column>(StringComparer.OrdinalIgnoreCase);
        private readonly Dictionary<string, string> links = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        public Translator(Engine engine) { this.engine = engine; }

        public string Translate(List<Token> tokens)
        {
            t = Apply.Rewrite(tokens);
            CollectTypes();
            CollectPositions();
            return Range(0, t.Count);
        }

        private List<Column> positions;

        /// <summary>The type of the statement's n-th result column as its select list tells it, if it does.</summary>
        public Column TypeAt(int n)
        {
            return positions != null && n < positions.Count ? positions[n] : null;
        }

        /// <summary>The types of the items of the statement's outer select list, in order (none when it has a *).</summary>
        private void CollectPositions()
        {
            int depth = 0, k = 0;
            for (; k < t.Count && !(depth == 0 && t[k].Is("SELECT")); k++)
            {
                if (t[k].IsSymbol("(")) depth++;
                else if (t[k].IsSymbol(")")) depth--;
            }
            if (k >= t.Count) return;
            k++;
            if (k < t.Count && t[k].Is("DISTINCT", "ALL")) k++;
            if (k < t.Count && t[k].Is("TOP")) k += t[k + 1].IsSymbol("(") ? Match(k + 1) - k + 1 : 2;
            int end = k;
            for (depth = 0; end < t.Count; end++)
            {
                if (t[end].IsSymbol("(")) depth++;
                else if (t[end].IsSymbol(")")) depth--;
                else if (depth == 0 && t[end].Is("FROM", "INTO", "WHERE", "UNION", "ORDER", "GROUP")) break;
            }
            var list = new List<Column>();
            foreach (var item in Engine.Split(t, k, end))
            {
                if (t[item.Value - 1].IsSymbol("*")) return;
                if (item.Value - item.Key >= 2 && t[item.Value - 2].Is("AS")) list.Add(TypeOf(t[item.Value - 1].Value));
                else list.Add(Infer(item.Key, item.Value));
            }
            positions = list;
        }

        /// <summary>The SQL Server type of a result column that SQLite gives no declared type for, when the SQL tells it.</summary>
        public Column TypeOf(string column)
        {
            for (int guard = 0; guard < 20 && column != null; guard++)
            {
                Column c;
                if (typed.TryGetValue(column, out c)) return c;
                string next;
                if (!links.TryGetValue(column, out next) || string.Equals(next, column, StringComparison.OrdinalIgnoreCase)) break;
                column = next;
            }
            return column == null ? null : engine.ColumnType(column);
        }

        private int Match(int open)
        {
            int depth = 0;
            for (int k = open; k < t.Count; k++)
            {
                if (t[k].IsSymbol("(")) depth++;
                else if (t[k].IsSymbol(")") && --depth == 0) return k;
            }
            throw new SqlError(102, "Incorrect syntax near '('.");
        }

        private bool IsCall(int k)
        {
            return k + 1 < t.Count && t[k].Kind == TokenKind.Word && t[k + 1].IsSymbol("(") && !IsHintGroup(k + 1);
        }

        private string Range(int s, int e)
        {
            var sb = new StringBuilder();
            string limit = null;
            for (int k = s; k < e; k++)
            {
                var tok = t[k];
                string piece;
                if (tok.Is("TOP"))
                {
                    int next = k + 1;
                    string count;
                    if (t[next].IsSymbol("(")) { int close = Match(next); count = Range(next + 1, close); next = close + 1; }
                    else { count = t[next].Text; next++; }
                    // TOP n PERCENT sets no LIMIT, so every row comes back, whereas SQL Server
                    // returns only that share of the rows.
                    if (next < e && t[next].Is("PERCENT")) next++;
                    else limit = count;
                    // WITH TIES is dropped, so the LIMIT cuts off rows tied with the last one
                    // under the ORDER BY, whereas SQL Server returns those rows too.
                    if (next + 1 < e && t[next].Is("WITH") && t[next + 1].Is("TIES")) next += 2;
                    k = next - 1;
                    continue;
                }
                if (tok.Is("OFFSET") && k + 2 < e && t[k + 2].Is("ROWS", "ROW"))
                {
                    string offset = Range(k + 1, k + 2), fetch = "-1";
                    k += 2;
                    if (k + 1 < e && t[k + 1].Is("FETCH"))
                    {
                        int stop = k + 3;
                        while (stop < e && !t[stop].Is("ROWS", "ROW")) stop++;
                        fetch = Range(k + 3, stop);
                        k = stop + 1; // ROWS ONLY
                    }
                    piece = "LIMIT " + fetch + " OFFSET " + offset;
                }
                else if (tok.Is("WITH") && k + 1 < e && t[k + 1].IsSymbol("(") && IsHintGroup(k + 1))
                {
                    // A table hint group is removed and has no locking or index effect, whereas
                    // SQL Server applies the hints to the read or write.
                    k = Match(k + 1);
                    continue;
                }
                else if (tok.IsSymbol("(") && k > s && t[k - 1].IsName && IsHintGroup(k))
                {
                    k = Match(k);
                    continue;
                }
                else if (tok.Is("CLUSTERED", "NONCLUSTERED")) continue;
                else if (tok.Is("INSERT") && k + 1 < e && !t[k + 1].Is("INTO")) piece = "INSERT INTO";
                else if (tok.Is("DELETE") && k == s && k + 1 < e && !t[k + 1].Is("FROM")) piece = "DELETE FROM";
                else if (tok.Is("CURRENT_TIMESTAMP")) piece = "GETDATE()";
                else if (IsCall(k))
                {
                    int close = Match(k + 1);
                    piece = Call(k, close);
                    k = close;
                }
                else if (tok.IsSymbol("("))
                {
                    int close = Match(k);
                    piece = "(" + Range(k + 1, close) + ")";
                    k = close;
                }
                else if (tok.IsName)
                {
                    piece = Name(ref k, e);
                }
                else if (tok.Kind == TokenKind.String) piece = Quote(tok.Value);
                else if (tok.Kind == TokenKind.Binary) piece = "X'" + (tok.Value.Length % 2 == 1 ? "0" : "") + tok.Value + "'";
                else if (tok.Kind == TokenKind.Variable) piece = Variable(tok.Value);
                else if (tok.IsSymbol("+") && (IsText(k - 1, -1) || IsText(k + 1, 1))) piece = "||";
                else piece = tok.Text;
                if (sb.Length > 0) sb.Append(' ');
                sb.Append(piece);
            }
            if (limit != null) sb.Append(" LIMIT ").Append(limit);
            return sb.ToString();
        }

        public static string Quote(string s) { return "'" + s.Replace("'", "''") + "'"; }

        private bool IsHintGroup(int open)
        {
            int close = Match(open);
            if (close == open + 1) return false;
            for (int k = open + 1; k < close; k++)
            {
                if (t[k].IsSymbol(",")) continue;
                if (t[k].Kind == TokenKind.Word && Hints.Contains(t[k].Value))
                {
                    if (t[k].Is("INDEX") && k + 1 < close && (t[k + 1].IsSymbol("(") || t[k + 1].IsSymbol("="))) return true;
                    continue;
                }
                return false;
            }
            return true;
        }

        private string Variable(string name)
        {
            if (name.StartsWith("@@"))
            {
                var v = engine.SystemVariable(name.Substring(2));
                return v is string ? Quote((string)v) : Convert.ToString(v, CultureInfo.InvariantCulture);
            }
            var lower = name.ToLowerInvariant();
            Variables.Add(lower);
            return lower;
        }

        /// <summary>A dotted name: the dbo schema and database prefixes go, system views become one catalog name.</summary>
        private string Name(ref int k, int e)
        {
            var parts = new List<Token> { t[k] };
            while (k + 2 < e && t[k + 1].IsSymbol(".") && (t[k + 2].IsName || t[k + 2].IsSymbol("*") || t[k + 2].IsSymbol(".")))
            {
                if (t[k + 2].IsSymbol(".")) { k += 1; continue; } // db..table
                parts.Add(t[k + 2]);
                k += 2;
            }
            if (parts.Count >= 2 && (parts[parts.Count - 2].Value.Equals("sys", StringComparison.OrdinalIgnoreCase)
                                     || parts[parts.Count - 2].Value.Equals("INFORMATION_SCHEMA", StringComparison.OrdinalIgnoreCase)))
                return "[" + parts[parts.Count - 2].Value.ToLowerInvariant() + "." + parts[parts.Count - 1].Value.ToUpperInvariant() + "]";
            if (parts.Count >= 2 && parts[0].Value.Equals("sys", StringComparison.OrdinalIgnoreCase))
                return "[sys." + parts[1].Value.ToUpperInvariant() + "]";
            if (parts.Count >= 3) parts.RemoveRange(0, parts.Count - 2); // database.schema.table.column keeps table.column
            if (parts.Count == 2 && parts[0].Value.Equals("dbo", StringComparison.OrdinalIgnoreCase)) parts.RemoveAt(0);
            if (parts.Count == 1 && parts[0].Kind == TokenKind.Word && Catalog.IsLegacyView(parts[0].Value))
                return "[sys." + parts[0].Value.ToUpperInvariant() + "]";
            return string.Join(".", parts.Select(p => p.IsSymbol("*") ? "*" : p.Kind == TokenKind.Quoted || p.Value.StartsWith("#") ? "[" + p.Value + "]" : p.Text));
        }

        private List<KeyValuePair<int, int>> Arguments(int open, int close)
        {
            var args = new List<KeyValuePair<int, int>>();
            int start = open + 1, depth = 0;
            for (int k = open + 1; k < close; k++)
            {
                if (t[k].IsSymbol("(")) depth++;
                else if (t[k].IsSymbol(")")) depth--;
                else if (depth == 0 && t[k].IsSymbol(",")) { args.Add(new KeyValuePair<int, int>(start, k)); start = k + 1; }
            }
            if (close > open + 1) args.Add(new KeyValuePair<int, int>(start, close));
            return args;
        }

        private string TypeText(int s, int e)
        {
            var sb = new StringBuilder();
            for (int k = s; k < e; k++) sb.Append(t[k].Kind == TokenKind.Quoted ? t[k].Value : t[k].Text);
            return sb.ToString();
        }

        private string Call(int k, int close)
        {
            string name = t[k].Value.ToUpperInvariant();
            var args = Arguments(k + 1, close);
            Func<int, string> arg = n => Range(args[n].Key, args[n].Value);
            switch (name)
            {
                case "CAST":
                case "TRY_CAST":
                    {
                        int asAt = args[0].Value - 1;
                        int depth = 0;
                        for (int j = args[0].Value - 1; j > args[0].Key; j--)
                        {
                            if (t[j].IsSymbol(")")) depth++;
                            else if (t[j].IsSymbol("(")) depth--;
                            else if (depth == 0 && t[j].Is("AS")) { asAt = j; break; }
                        }
                        return Cast(Range(args[0].Key, asAt), TypeText(asAt + 1, args[0].Value));
                    }
                case "CONVERT":
                case "TRY_CONVERT":
                    return "CONVERT(" + Quote(TypeText(args[0].Key, args[0].Value)) + ", " + arg(1) + (args.Count > 2 ? ", " + arg(2) : "") + ")";
                case "DATEADD":
                case "DATEDIFF":
                case "DATEDIFF_BIG":
                case "DATEPART":
                case "DATENAME":
                    return name.Replace("_BIG", "") + "(" + Quote(t[args[0].Key].Value) + string.Concat(args.Skip(1).Select(a => ", " + Range(a.Key, a.Value))) + ")";
                case "ISNULL": return "ifnull(" + arg(0) + ", " + arg(1) + ")";
                case "LEFT": return "LEFT_(" + arg(0) + ", " + arg(1) + ")";
                case "RIGHT": return "RIGHT_(" + arg(0) + ", " + arg(1) + ")";
                case "COUNT_BIG": return "COUNT(" + Range(k + 2, close) + ")";
                case "OBJECT_ID":
                    return "(SELECT object_id FROM [sys.OBJECTS] WHERE name = OBJECT_NAME_PART(" + arg(0) + ")"
                           + (args.Count > 1 ? " AND type = RTRIM(" + arg(1) + ")" : "") + ")";
                case "DB_NAME":
                    // Any argument gives NULL, whatever database id it holds, whereas SQL Server
                    // returns the name of the database with that id.
                    return args.Count == 0 ? Quote(engine.Database) : "NULL";
                case "SCHEMA_NAME": case "USER_NAME": case "SUSER_SNAME": case "SUSER_NAME": case "CURRENT_USER":
                    // Arguments are ignored and each of these functions gives 'dbo', whereas SQL
                    // Server looks up the named schema, the user or the login of the session.
                    return "'dbo'";
                // Any argument gives 1, the id SQL Server gives dbo. SQL Server returns other ids
                // for other schemas and NULL for an unknown name.
                case "SCHEMA_ID": return "1";
                case "COL_NAME":
                    return "(SELECT name FROM [sys.COLUMNS] WHERE object_id = " + arg(0) + " AND column_id = " + arg(1) + ")";
                case "OBJECT_NAME":
                    return "(SELECT name FROM [sys.OBJECTS] WHERE object_id = " + arg(0) + ")";
                default:
                    return t[k].Text + "(" + Range(k + 2, close) + ")";
            }
        }

        /// <summary>CAST to a SQL Server type: plain SQLite casts for numbers and text, Functions.cs for the rest.</summary>
        private static string Cast(string expr, string type)
        {
            byte precision, scale;
            switch (Types.Parse(type, out precision, out scale))
            {
                case SqlType.TinyInt: case SqlType.SmallInt: case SqlType.Int: case SqlType.BigInt:
                    return "CAST(" + expr + " AS INTEGER)";
                case SqlType.Real: case SqlType.Float: case SqlType.Decimal: case SqlType.Money:
                    // Decimal and money casts become REAL, a binary floating-point value, whereas
                    // SQL Server keeps an exact decimal of the given precision and scale.
                    return "CAST(" + expr + " AS REAL)";
                case SqlType.NVarChar:
                    return "CAST(" + expr + " AS TEXT)";
                default:
                    return "CONVERT(" + Quote(type) + ", " + expr + ")";
            }
        }

        /// <summary>Whether the operand beside a + is text, so that + means concatenation.</summary>
        private bool IsText(int k, int dir)
        {
            if (k < 0 || k >= t.Count) return false;
            var tok = t[k];
            if (dir < 0 && tok.IsSymbol(")"))
            {
                int depth = 0, open = k;
                for (; open >= 0; open--)
                {
                    if (t[open].IsSymbol(")")) depth++;
                    else if (t[open].IsSymbol("(") && --depth == 0) break;
                }
                if (open > 0 && t[open - 1].Kind == TokenKind.Word) return IsTextCall(open - 1);
                return open >= 0 && IsText(open + 1, 1);
            }
            if (dir > 0 && tok.IsSymbol("(")) return IsText(k + 1, 1);
            if (dir > 0 && IsCall(k)) return IsTextCall(k);
            switch (tok.Kind)
            {
                case TokenKind.String: return true;
                case TokenKind.Variable: return engine.VariableIsText(tok.Value);
                case TokenKind.Word:
                case TokenKind.Quoted:
                    {
                        if (tok.Kind == TokenKind.Word && (tok.Is("NULL") || tok.Is("END"))) return false;
                        int last = k;
                        if (dir > 0) while (last + 2 < t.Count && t[last + 1].IsSymbol(".") && t[last + 2].IsName) last += 2;
                        var col = TypeOf(t[last].Value);
                        return col != null && col.Type == SqlType.NVarChar;
                    }
            }
            return false;
        }

        private bool IsTextCall(int k)
        {
            var name = t[k].Value;
            if (StringFunctions.Contains(name)) return true;
            if (name.Equals("CAST", StringComparison.OrdinalIgnoreCase) || name.Equals("CONVERT", StringComparison.OrdinalIgnoreCase)
                || name.Equals("ISNULL", StringComparison.OrdinalIgnoreCase) || name.Equals("COALESCE", StringComparison.OrdinalIgnoreCase))
            {
                var c = Infer(k, Match(k + 1) + 1);
                return c != null && c.Type == SqlType.NVarChar;
            }
            return false;
        }

        /// <summary>Notes the type of each "expression AS alias" that can be told from the SQL, and which alias repeats which column.</summary>
        private void CollectTypes()
        {
            var functions = new Stack<string>();
            var depths = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);
            for (int k = 0; k < t.Count; k++)
            {
                if (t[k].IsSymbol("(")) functions.Push(k > 0 && t[k - 1].Kind == TokenKind.Word ? t[k - 1].Value.ToUpperInvariant() : "");
                else if (t[k].IsSymbol(")")) { if (functions.Count > 0) functions.Pop(); }
                else if (t[k].Is("AS") && k + 1 < t.Count && t[k + 1].IsName
                         && (functions.Count == 0 || (functions.Peek() != "CAST" && functions.Peek() != "TRY_CAST")))
                {
                    int start = ExpressionStart(k);
                    if (start >= k) continue;
                    var alias = t[k + 1].Value;
                    // The same alias may stand at several levels (EF's C1): the outermost one names the result column.
                    int known;
                    if (depths.TryGetValue(alias, out known) && known <= functions.Count) continue;
                    if (k - start == 1 || (k - start >= 3 && t[k - 2].IsSymbol(".") && Enumerable.Range(start, k - start).All(j => t[j].IsName || t[j].IsSymbol("."))))
                    {
                        if (t[k - 1].IsName)
                        {
                            // [Project1].[C1] AS [C1] hands the column on: the level it comes from types it.
                            if (string.Equals(t[k - 1].Value, alias, StringComparison.OrdinalIgnoreCase)) continue;
                            links[alias] = t[k - 1].Value;
                            typed.Remove(alias);
                            depths[alias] = functions.Count;
                            continue;
                        }
                    }
                    var c = Infer(start, k);
                    if (c == null) continue;
                    typed[alias] = c;
                    links.Remove(alias);
                    depths[alias] = functions.Count;
                }
            }
        }

        private int ExpressionStart(int asAt)
        {
            int depth = 0;
            for (int k = asAt - 1; k >= 0; k--)
            {
                if (t[k].IsSymbol(")")) depth++;
                else if (t[k].IsSymbol("("))
                {
                    if (depth == 0) return k + 1;
                    depth--;
                    if (depth == 0 && k > 0 && t[k - 1].Is("TOP")) return asAt;
                }
                else if (depth == 0 && (t[k].IsSymbol(",") || t[k].Is("SELECT", "DISTINCT", "FROM", "JOIN"))) return k + 1;
                else if (depth == 0 && k + 1 < asAt && t[k].Kind == TokenKind.Number && k > 0 && t[k - 1].Is("TOP")) return k + 1;
            }
            return 0;
        }

        /// <summary>The type of the expression t[s..e), when the SQL tells it.</summary>
        private Column Infer(int s, int e)
        {
            if (e <= s) return null;
            var tok = t[s];
            if (e - s == 1)
            {
                if (tok.Kind == TokenKind.String) return new Column(null, SqlType.NVarChar);
                if (tok.Kind == TokenKind.Number) return new Column(null, tok.Value.Contains(".") ? SqlType.Decimal : SqlType.Int);
                if (tok.Kind == TokenKind.Variable) return engine.VariableType(tok.Value);
                if (tok.IsName) return TypeOf(tok.Value);
                return null;
            }
            if (tok.IsSymbol("(") && Match(s) == e - 1)
            {
                if (!t[s + 1].Is("SELECT")) return Infer(s + 1, e - 1);
                // A scalar subquery: the type of its one column.
                int start = s + 2, depth = 0, end = start;
                if (t[start].Is("TOP")) start += t[start + 1].IsSymbol("(") ? 4 : 2;
                for (end = start; end < e - 1; end++)
                {
                    if (t[end].IsSymbol("(")) depth++;
                    else if (t[end].IsSymbol(")")) depth--;
                    else if (depth == 0 && (t[end].Is("FROM", "AS") || t[end].IsSymbol(","))) break;
                }
                return Infer(start, end);
            }
            if (tok.Is("CASE"))
            {
                int depth = 0;
                for (int k = s + 1; k < e; k++)
                {
                    if (t[k].IsSymbol("(")) depth++;
                    else if (t[k].IsSymbol(")")) depth--;
                    else if (depth == 0 && t[k].Is("THEN"))
                    {
                        int end = k + 1;
                        while (end < e && !(depth == 0 && t[end].Is("WHEN", "ELSE", "END")))
                        {
                            if (t[end].IsSymbol("(")) depth++;
                            else if (t[end].IsSymbol(")")) depth--;
                            end++;
                        }
                        var c = Infer(k + 1, end);
                        if (c != null) return c;
                        k = end - 1;
                    }
                }
                return null;
            }
            if (e - s >= 3 && t[s + 1].IsSymbol(".") && t[e - 1].IsName && Enumerable.Range(s, e - s).All(j => t[j].IsName || t[j].IsSymbol(".")))
                return TypeOf(t[e - 1].Value);
            if (IsCall(s) && Match(s + 1) == e - 1)
            {
                var args = Arguments(s + 1, e - 1);
                byte p, sc;
                switch (tok.Value.ToUpperInvariant())
                {
                    case "CAST":
                    case "TRY_CAST":
                        {
                            int depth = 0;
                            for (int j = e - 2; j > s + 1; j--)
                            {
                                if (t[j].IsSymbol(")")) depth++;
                                else if (t[j].IsSymbol("(")) depth--;
                                else if (depth == 0 && t[j].Is("AS"))
                                {
                                    var type = Types.Parse(TypeText(j + 1, e - 1), out p, out sc);
                                    return new Column(null, type) { Precision = p, Scale = sc };
                                }
                            }
                            return null;
                        }
                    case "CONVERT":
                    case "TRY_CONVERT":
                        {
                            var type = Types.Parse(TypeText(args[0].Key, args[0].Value), out p, out sc);
                            return new Column(null, type) { Precision = p, Scale = sc };
                        }
                    case "COUNT": case "LEN": case "CHARINDEX": case "DATEDIFF": case "DATEPART": case "DAY": case "MONTH": case "YEAR":
                    case "DATALENGTH": case "PATINDEX": case "OBJECT_ID": case "DB_ID": case "@@ROWCOUNT":
                        return new Column(null, SqlType.Int);
                    case "COUNT_BIG": case "ROW_NUMBER": case "RANK": case "DENSE_RANK": case "DATEDIFF_BIG":
                        return new Column(null, SqlType.BigInt);
                    case "GETDATE": case "GETUTCDATE": return new Column(null, SqlType.DateTime);
                    case "SYSDATETIME": case "SYSUTCDATETIME": return new Column(null, SqlType.DateTime2);
                    case "SYSDATETIMEOFFSET": return new Column(null, SqlType.DateTimeOffset);
                    case "NEWID": return new Column(null, SqlType.UniqueIdentifier);
                    case "DATEADD": return args.Count == 3 ? Infer(args[2].Key, args[2].Value) : null;
                    case "SUM": case "MIN": case "MAX": case "AVG": case "ABS": case "ROUND": case "FLOOR": case "CEILING":
                    case "ISNULL": case "COALESCE": case "NULLIF":
                        foreach (var a in args)
                        {
                            var c = Infer(a.Key, a.Value);
                            if (c != null) return c;
                        }
                        return null;
                    default:
                        return StringFunctions.Contains(tok.Value) ? new Column(null, SqlType.NVarChar) : null;
                }
            }
            return null;
        }
    }

    /// <summary>SQL Server type names.</summary>
    public static class Types
    {
        /// <summary>The type a SQL Server type name (as declared or cast to) stands for; NVarChar when unknown.</summary>
        public static SqlType Parse(string name, out byte precision, out byte scale)
        {
            precision = 18; scale = 0;
            var type = Find(name, out precision, out scale);
            // An unknown or misspelt type name becomes NVarChar here, whereas SQL Server rejects
            // it as a type that is not defined.
            return type ?? SqlType.NVarChar;
        }

        public static SqlType? Find(string name, out byte precision, out byte scale)
        {
            precision = 18; scale = 0;
            if (string.IsNullOrEmpty(name)) return null;
            name = name.Trim().Trim('[', ']');
            string args = null;
            int paren = name.IndexOf('(');
            if (paren >= 0) { args = name.Substring(paren + 1).TrimEnd(')'); name = name.Substring(0, paren); }
            name = name.Replace("[", "").Replace("]", "").Trim().ToLowerInvariant();
            switch (name)
            {
                case "bit": return SqlType.Bit;
                case "tinyint": return SqlType.TinyInt;
                case "smallint": return SqlType.SmallInt;
                case "int": case "integer": return SqlType.Int;
                case "bigint": return SqlType.BigInt;
                case "real": return SqlType.Real;
                case "float": case "double": return SqlType.Float;
                case "decimal": case "numeric":
                    if (args != null)
                    {
                        var ps = args.Split(',');
                        byte.TryParse(ps[0].Trim(), out precision);
                        if (ps.Length > 1) byte.TryParse(ps[1].Trim(), out scale);
                    }
                    return SqlType.Decimal;
                // smallmoney gets the Money type with precision 19 and scale 4, the same as money,
                // whereas SQL Server keeps smallmoney as a four-byte type of precision 10.
                case "money": case "smallmoney": precision = 19; scale = 4; return SqlType.Money;
                case "datetime": return SqlType.DateTime;
                case "smalldatetime": return SqlType.SmallDateTime;
                case "datetime2": return SqlType.DateTime2;
                case "date": return SqlType.Date;
                case "time": return SqlType.Time;
                case "datetimeoffset": return SqlType.DateTimeOffset;
                case "uniqueidentifier": return SqlType.UniqueIdentifier;
                // char, varchar, text, ntext, xml, sysname and sql_variant all fold into NVarChar,
                // so they are described and sent as nvarchar(max), whereas SQL Server reports each
                // as its own type.
                case "char": case "varchar": case "nchar": case "nvarchar": case "text": case "ntext": case "xml": case "sysname": case "sql_variant":
                    return SqlType.NVarChar;
                case "binary": case "varbinary": case "image": return SqlType.VarBinary;
                case "timestamp": case "rowversion": return SqlType.RowVersion;
                default: return null;
            }
        }
    }
}
