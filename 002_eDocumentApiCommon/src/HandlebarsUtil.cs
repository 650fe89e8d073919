/*
 * Turns single-brace placeholders into Handlebars triple braces, e.g. "{url}" to "{{{url}}}".
 */
using HandlebarsDotNet;

namespace eDocument.Api.Common
{
    public static class HandlebarsUtil
    {
        public static string HandlebarsSyntax(string s)
        {
            if (string.IsNullOrWhiteSpace(s)) return s;
            s = s.Replace("{", "{{{");
            s = s.Replace("}", "}}}");
            return s;
        }
    }
}
