// Part of the SQL Server stand-in (see Program.cs): splits a T-SQL batch into statements and control flow.
using System;
using System.Collections.Generic;
using System.Linq;

namespace SqlServer
{
    /// <summary>
    /// Turns a T-SQL batch into a list of statements: Parse tokenizes the text with Lexer, then
    /// calls Statement until no tokens remain, all of them moving one shared cursor. Statement
    /// picks the kind of statement from its first keyword; BEGIN…END and IF…ELSE are parsed
    /// recursively through Block and Statement. Every other statement takes its tokens through
    /// Collect, which stops at a semicolon outside parentheses, or at a keyword from Starters
    /// unless Continues says that keyword belongs to the current statement. Bad syntax raises
    /// SqlError with SQL Server error numbers.
    /// </summary>
    public abstract class Stmt { }

    /// <summary>A statement that runs on SQLite once translated (SELECT, INSERT, CREATE TABLE …).</summary>
    public class SqlStmt : Stmt { public List<Token> Tokens; }
    public class BlockStmt : Stmt { public List<Stmt> Body = new List<Stmt>(); }
    public class IfStmt : Stmt { public List<Token> Condition; public Stmt Then, Else; }
    public class DeclareStmt : Stmt { public List<Token> Tokens; }
    /// <summary>SET: a variable assignment or a session option.</summary>
    public class SetStmt : Stmt { public List<Token> Tokens; }
    public class ExecStmt : Stmt { public List<Token> Tokens; }
    public class ReturnStmt : Stmt { public List<Token> Expression; }
    public class TranStmt : Stmt { public string Kind; }
    public class ProcStmt : Stmt { public string Name; public string Definition; public bool Create; }
    public class UseStmt : Stmt { public string Database; }

    public class Parser
    {
        private static readonly HashSet<string> Starters = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "SELECT", "INSERT", "UPDATE", "DELETE", "DECLARE", "SET", "IF", "ELSE", "BEGIN", "END", "EXEC", "EXECUTE", "CREATE",
            "ALTER", "DROP", "RETURN", "PRINT", "TRUNCATE", "WHILE", "RAISERROR", "THROW", "COMMIT", "ROLLBACK", "SAVE", "USE",
            "MERGE", "GRANT", "DENY", "REVOKE", "WITH"
        };

        private readonly List<Token> t;
        private readonly string text;
        private int i;

        private Parser(string text)
        {
            this.text = text;
            t = Lexer.Tokenize(text);
        }

        public static List<Stmt> Parse(string sql)
        {
            var p = new Parser(sql);
            var list = new List<Stmt>();
            while (true)
            {
                var s = p.Statement();
                if (s == null) break;
                list.Add(s);
            }
            return list;
        }

        private Token Peek(int k = 0) { return i + k < t.Count ? t[i + k] : null; }

        private Stmt Statement()
        {
            while (Peek() != null && Peek().IsSymbol(";")) i++;
            var head = Peek();
            if (head == null) return null;
            if (head.Is("BEGIN"))
            {
                var next = Peek(1);
                if (next != null && next.Is("TRAN", "TRANSACTION")) { Collect(); return new TranStmt { Kind = "BEGIN" }; }
                i++;
                return Block();
            }
            if (head.Is("IF"))
            {
                i++;
                var condition = Collect();
                var s = new IfStmt { Condition = condition, Then = Statement() };
                while (Peek() != null && Peek().IsSymbol(";")) i++;
                if (Peek() != null && Peek().Is("ELSE")) { i++; s.Else = Statement(); }
                return s;
            }
            if (head.Is("CREATE", "ALTER") && Peek(1) != null && Peek(1).Is("PROC", "PROCEDURE"))
            {
                // The procedure's body runs to the end of the batch, as in SQL Server.
                var name = Peek(2);
                int at = i + 2;
                string procName = name.Value;
                while (at + 2 < t.Count && t[at + 1].IsSymbol(".")) { at += 2; procName = t[at].Value; }
                // Definition holds the whole batch text, including any statements before CREATE or
                // ALTER. SQL Server refuses a CREATE PROCEDURE that is not the first statement of
                // its batch, but this stub accepts one anywhere.
                var stmt = new ProcStmt { Name = procName, Definition = text, Create = head.Is("CREATE") };
                i = t.Count;
                return stmt;
            }
            if (head.Is("COMMIT", "ROLLBACK", "SAVE")) { Collect(); return new TranStmt { Kind = head.Value.ToUpperInvariant() }; }
            if (head.Is("USE")) { i++; var db = t[i++].Value; return new UseStmt { Database = db }; }
            if (head.Is("DECLARE")) { i++; return new DeclareStmt { Tokens = Collect() }; }
            if (head.Is("SET")) { i++; return new SetStmt { Tokens = Collect() }; }
            if (head.Is("EXEC", "EXECUTE")) { i++; return new ExecStmt { Tokens = Collect() }; }
            if (head.Is("RETURN")) { i++; return new ReturnStmt { Expression = Collect() }; }
            if (head.Is("END", "ELSE")) throw new SqlError(156, "Incorrect syntax near the keyword '" + head.Value + "'.");
            return new SqlStmt { Tokens = Collect() };
        }

        private BlockStmt Block()
        {
            var block = new BlockStmt();
            while (true)
            {
                while (Peek() != null && Peek().IsSymbol(";")) i++;
                var next = Peek();
                if (next == null) throw new SqlError(102, "Incorrect syntax near the end of the batch: END expected.");
                if (next.Is("END"))
                {
                    i++;
                    return block;
                }
                block.Body.Add(Statement());
            }
        }

        /// <summary>Takes the tokens of one statement: up to a semicolon or the keyword that starts the next one.</summary>
        private List<Token> Collect()
        {
            var list = new List<Token>();
            int depth = 0, cases = 0;
            Token head = Peek(), prev = null;
            bool seenSet = false, seenValues = false, seenSelect = false;
            while (i < t.Count)
            {
                var tok = t[i];
                if (depth == 0 && tok.IsSymbol(";")) break;
                if (tok.IsSymbol("(")) depth++;
                else if (tok.IsSymbol(")")) depth--;
                else if (tok.Is("CASE")) cases++;
                else if (depth == 0 && list.Count > 0 && tok.Kind == TokenKind.Word && Starters.Contains(tok.Value))
                {
                    if (tok.Is("END") && cases > 0) cases--;
                    else if (tok.Is("ELSE") && cases > 0) { }
                    else if (!Continues(tok, i + 1 < t.Count ? t[i + 1] : null, head, prev, seenSet, seenValues, seenSelect)) break;
                }
                if (tok.Is("SET")) seenSet = true;
                if (tok.Is("VALUES")) seenValues = true;
                if (tok.Is("SELECT") && depth == 0) seenSelect = true;
                list.Add(tok);
                prev = tok;
                i++;
            }
            return list;
        }

        private static bool Continues(Token tok, Token next, Token head, Token prev, bool seenSet, bool seenValues, bool seenSelect)
        {
            if (head == null) return true;
            if (prev != null && prev.Is("UNION", "ALL", "EXCEPT", "INTERSECT") && tok.Is("SELECT")) return true;
            if (tok.Is("SELECT") && head.Is("INSERT") && !seenValues && !seenSelect) return true;
            if (tok.Is("SELECT") && (head.Is("WITH") || head.Is("CREATE", "ALTER")) && !seenSelect) return true;
            if (tok.Is("EXEC", "EXECUTE") && head.Is("INSERT") && !seenValues && !seenSelect) return true;
            if (tok.Is("SET") && head.Is("UPDATE") && !seenSet) return true;
            if (tok.Is("SET") && prev != null && prev.Is("DELETE", "UPDATE")) return true; // ON DELETE SET NULL
            if (tok.Is("DELETE", "UPDATE") && prev != null && prev.Is("ON")) return true;
            if (head.Is("ALTER") && (tok.Is("SET") || (tok.Is("ALTER") && next != null && next.Is("COLUMN"))
                                     || (tok.Is("DROP") && next != null && !next.Is("TABLE", "VIEW", "PROC", "PROCEDURE", "INDEX", "DATABASE", "FUNCTION", "TRIGGER", "SCHEMA"))))
                return true;
            if (tok.Is("IF") && prev != null && prev.Is("TABLE", "VIEW", "PROCEDURE", "PROC", "INDEX", "CONSTRAINT", "COLUMN")) return true;
            if (tok.Is("WITH")) return true;
            if (tok.Is("INSERT", "UPDATE", "DELETE") && head.Is("CREATE", "ALTER") && prev != null && (prev.IsSymbol(",") || prev.Is("FOR", "AFTER", "OF"))) return true;
            return false;
        }
    }

    /// <summary>An error raised while running a batch, sent to the client as a SQL Server error.</summary>
    public class SqlError : Exception
    {
        public int Number;
        public byte Severity = 16, State = 1;

        public SqlError(int number, string message) : base(message) { Number = number; }
    }
}
