// Part of the SQL Server stand-in (see Program.cs): splits T-SQL text into tokens.
using System;
using System.Collections.Generic;
using System.Text;

namespace SqlServer
{
    public enum TokenKind { Word, Quoted, String, Number, Binary, Variable, Symbol }

    public class Token
    {
        public TokenKind Kind;
        /// <summary>The token as written (a string keeps its quotes and N prefix).</summary>
        public string Text;
        /// <summary>Identifier without brackets, string without quotes, number and symbol as written.</summary>
        public string Value;
        public bool Unicode;
        /// <summary>Where the token starts in the text.</summary>
        public int Pos;

        public Token(TokenKind kind, string text, string value) { Kind = kind; Text = text; Value = value; }

        /// <summary>True for an unquoted word equal (ignoring case) to one of the given keywords.</summary>
        public bool Is(params string[] words)
        {
            if (Kind != TokenKind.Word) return false;
            foreach (var w in words) if (string.Equals(Value, w, StringComparison.OrdinalIgnoreCase)) return true;
            return false;
        }

        public bool IsSymbol(string s) { return Kind == TokenKind.Symbol && Value == s; }
        public bool IsName { get { return Kind == TokenKind.Word || Kind == TokenKind.Quoted; } }
        public override string ToString() { return Text; }
    }

    public static class Lexer
    {
        public static List<Token> Tokenize(string sql)
        {
            var tokens = new List<Token>();
            int i = 0, n = sql.Length;
            while (i < n)
            {
                char c = sql[i];
                if (char.IsWhiteSpace(c)) { i++; continue; }
                if (c == '-' && i + 1 < n && sql[i + 1] == '-')
                {
                    while (i < n && sql[i] != '\n') i++;
                    continue;
                }
                // An unclosed block comment ends silently at the end of the text here, where SQL
                // Server reports a missing end comment mark.
                if (c == '/' && i + 1 < n && sql[i + 1] == '*')
                {
                    int depth = 0;
                    do
                    {
                        if (sql[i] == '/' && i + 1 < n && sql[i + 1] == '*') { depth++; i += 2; }
                        else if (sql[i] == '*' && i + 1 < n && sql[i + 1] == '/') { depth--; i += 2; }
                        else i++;
                    } while (depth > 0 && i < n);
                    continue;
                }
                int start = i;
                // An unclosed string runs to the end of the text and still becomes a token here,
                // where SQL Server reports an unclosed quotation mark.
                if (c == '\'' || ((c == 'N' || c == 'n') && i + 1 < n && sql[i + 1] == '\''))
                {
                    bool unicode = c != '\'';
                    if (unicode) i++;
                    var sb = new StringBuilder();
                    i++;
                    while (i < n)
                    {
                        if (sql[i] == '\'')
                        {
                            if (i + 1 < n && sql[i + 1] == '\'') { sb.Append('\''); i += 2; continue; }
                            break;
                        }
                        sb.Append(sql[i++]);
                    }
                    i++;
                    Add(tokens, start, new Token(TokenKind.String, sql.Substring(start, Math.Min(i, n) - start), sb.ToString()) { Unicode = unicode });
                    continue;
                }
                // Double quotes always delimit an identifier here, even though SQL Server reads
                // them as string quotes when QUOTED_IDENTIFIER is OFF.
                if (c == '[' || c == '"')
                {
                    char close = c == '[' ? ']' : '"';
                    var sb = new StringBuilder();
                    i++;
                    while (i < n)
                    {
                        if (sql[i] == close)
                        {
                            if (i + 1 < n && sql[i + 1] == close) { sb.Append(close); i += 2; continue; }
                            break;
                        }
                        sb.Append(sql[i++]);
                    }
                    i++;
                    Add(tokens, start, new Token(TokenKind.Quoted, sql.Substring(start, Math.Min(i, n) - start), sb.ToString()));
                    continue;
                }
                if (c == '0' && i + 1 < n && (sql[i + 1] == 'x' || sql[i + 1] == 'X'))
                {
                    i += 2;
                    while (i < n && Uri.IsHexDigit(sql[i])) i++;
                    var text = sql.Substring(start, i - start);
                    Add(tokens, start, new Token(TokenKind.Binary, text, text.Substring(2)));
                    continue;
                }
                if (char.IsDigit(c) || (c == '.' && i + 1 < n && char.IsDigit(sql[i + 1])))
                {
                    while (i < n && (char.IsDigit(sql[i]) || sql[i] == '.')) i++;
                    if (i < n && (sql[i] == 'e' || sql[i] == 'E') && i + 1 < n && (char.IsDigit(sql[i + 1]) || sql[i + 1] == '-' || sql[i + 1] == '+'))
                    {
                        i += 2;
                        while (i < n && char.IsDigit(sql[i])) i++;
                    }
                    var text = sql.Substring(start, i - start);
                    Add(tokens, start, new Token(TokenKind.Number, text, text));
                    continue;
                }
                if (c == '@')
                {
                    i++;
                    if (i < n && sql[i] == '@') i++;
                    while (i < n && IsWordChar(sql[i])) i++;
                    var text = sql.Substring(start, i - start);
                    Add(tokens, start, new Token(TokenKind.Variable, text, text));
                    continue;
                }
                if (IsWordChar(c))
                {
                    while (i < n && IsWordChar(sql[i])) i++;
                    var text = sql.Substring(start, i - start);
                    Add(tokens, start, new Token(TokenKind.Word, text, text));
                    continue;
                }
                string sym = c.ToString();
                if (i + 1 < n)
                {
                    var two = sql.Substring(i, 2);
                    // The compound operators %=, &=, |= and ^= that T-SQL also has are not in this
                    // list, so each is split into two one-character symbols.
                    if (two == "<=" || two == ">=" || two == "<>" || two == "!=" || two == "!<" || two == "!>" || two == "+=" || two == "-=" || two == "*=" || two == "/=" || two == "||")
                        sym = two;
                }
                i += sym.Length;
                Add(tokens, start, new Token(TokenKind.Symbol, sym, sym));
            }
            return tokens;
        }

        private static void Add(List<Token> tokens, int start, Token token)
        {
            token.Pos = start;
            tokens.Add(token);
        }

        private static bool IsWordChar(char c) { return char.IsLetterOrDigit(c) || c == '_' || c == '#' || c == '$'; }

        /// <summary>Joins tokens back into text, one space apart.</summary>
        public static string Join(IEnumerable<Token> tokens)
        {
            var sb = new StringBuilder();
            foreach (var t in tokens)
            {
                if (sb.Length > 0) sb.Append(' ');
                sb.Append(t.Text);
            }
            return sb.ToString();
        }
    }
}
