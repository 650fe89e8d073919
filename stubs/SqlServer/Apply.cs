// Part of the SQL Server stand-in (see Program.cs): OUTER/CROSS APPLY, which SQLite lacks, in the form EF6 emits it
// (a correlated subquery of TOP (1)): each column read from the applied subquery becomes a correlated scalar
// subquery, and CROSS APPLY keeps only the rows for which the subquery has a row.
using System.Collections.Generic;
using System.Linq;

namespace SqlServer
{
    public static class Apply
    {
        private static Token Word(string w) { return new Token(TokenKind.Word, w, w); }
        private static Token Symbol(string s) { return new Token(TokenKind.Symbol, s, s); }

        public static List<Token> Rewrite(List<Token> t)
        {
            while (true)
            {
                int k = t.FindIndex(x => x.Is("OUTER", "CROSS"));
                while (k >= 0 && !(k + 1 < t.Count && t[k + 1].Is("APPLY"))) k = t.FindIndex(k + 1, x => x.Is("OUTER", "CROSS"));
                if (k < 0) return t;
                bool cross = t[k].Is("CROSS");
                int open = k + 2, close = Engine.Close(t, open), end = close + 1;
                if (end < t.Count && t[end].Is("AS")) end++;
                string alias = t[end].Value;
                end++;
                var sub = t.GetRange(open, close - open + 1);
                if (!(sub[1].Is("SELECT") && sub[2].Is("TOP") && (sub[3].Value == "1" || (sub[3].IsSymbol("(") && sub[4].Value == "1"))))
                    throw new SqlError(102, "APPLY is supported only over a subquery of TOP (1).");

                // The scope: the parenthesis (or the statement) that holds the APPLY.
                int scopeStart = 0, scopeEnd = t.Count, depth = 0;
                for (int j = k - 1; j >= 0; j--)
                {
                    if (t[j].IsSymbol(")")) depth++;
                    else if (t[j].IsSymbol("(") && depth-- == 0) { scopeStart = j + 1; break; }
                }
                depth = 0;
                for (int j = end; j < t.Count; j++)
                {
                    if (t[j].IsSymbol("(")) depth++;
                    else if (t[j].IsSymbol(")") && depth-- == 0) { scopeEnd = j; break; }
                }

                var scope = new List<Token>();
                for (int j = scopeStart; j < scopeEnd; j++)
                {
                    if (j == k) { j = end - 1; continue; }
                    // Only alias.column is rewritten. SQL Server also accepts alias.* and
                    // unqualified column names from the applied subquery, but these are left as
                    // they stand here.
                    if (j + 2 < scopeEnd && t[j].IsName && t[j].Value == alias && t[j + 1].IsSymbol(".") && t[j + 2].IsName)
                    {
                        scope.Add(Symbol("("));
                        scope.Add(Word("SELECT"));
                        scope.Add(t[j + 2]);
                        scope.Add(Word("FROM"));
                        scope.AddRange(sub);
                        scope.Add(Word("AS"));
                        scope.Add(t[j]);
                        scope.Add(Symbol(")"));
                        j += 2;
                        continue;
                    }
                    scope.Add(t[j]);
                }
                if (cross) scope = Require(scope, new[] { Word("EXISTS") }.Concat(sub).ToList());
                t = t.Take(scopeStart).Concat(scope).Concat(t.Skip(scopeEnd)).ToList();
            }
        }

        /// <summary>Adds "condition AND" to the WHERE of the SELECT in scope (or a WHERE when it has none).</summary>
        private static List<Token> Require(List<Token> scope, List<Token> condition)
        {
            int depth = 0, where = -1, stop = scope.Count;
            for (int j = 0; j < scope.Count; j++)
            {
                if (scope[j].IsSymbol("(")) depth++;
                else if (scope[j].IsSymbol(")")) depth--;
                else if (depth == 0 && scope[j].Is("WHERE") && where < 0) where = j;
                else if (depth == 0 && (scope[j].Is("GROUP", "ORDER", "HAVING", "UNION", "EXCEPT", "INTERSECT"))) { stop = j; break; }
            }
            var result = new List<Token>();
            if (where < 0)
            {
                result.AddRange(scope.Take(stop));
                result.Add(Word("WHERE"));
                result.AddRange(condition);
            }
            else
            {
                result.AddRange(scope.Take(where + 1));
                result.AddRange(condition);
                result.Add(Word("AND"));
                result.Add(Symbol("("));
                result.AddRange(scope.Skip(where + 1).Take(stop - where - 1));
                result.Add(Symbol(")"));
            }
            result.AddRange(scope.Skip(stop));
            return result;
        }
    }
}
