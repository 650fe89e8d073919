/*
 * Builds JSON status objects for API replies. Error text is escaped, placed into a JSON literal
 * and parsed, while successful dynamic responses are serialized whole.
 */
#region

using System;
using Newtonsoft.Json.Linq;

#endregion

namespace eDocument.Core.Web
{
    public static class JsonStatusResponse
    {
        public static JObject FromMessage(string message)
        {
            return Error(message);
        }

        public static JObject Error(string message)
        {
            // isSuccess is written as the string "false", not a JSON boolean. The property names
            // are unquoted, which Json.NET's parser accepts.
            return JObject.Parse(
                string.Concat("{",
                    "isSuccess: \"false\",",
                    "message: \"", EscapeForJson(message), "\"",
                    "}"));
        }

        public static JObject FromResponse(dynamic response)
        {
            // The bool goes through string.Format, so a failed response yields isSuccess "False"
            // with a capital F.
            if (!response.IsSuccess)
            {
                return
                    JObject.Parse(
                        string.Format(
                            "{{" +
                            "isSuccess: \"{0}\"," +
                            "message: \"{1}\"" +
                            "}}",
                            response.IsSuccess,
                            EscapeForJson(response.Message)));
            }
            return JObject.FromObject(response);
        }

        public static JObject FromException(Exception exception)
        {
            //includes inner exceptions
            var message = exception.Message;
            // Each nested message is appended with its depth, as in "Outer Inner 1: Mid Inner 2:
            // Root". Only the outermost stack trace is kept.
            var innerException = exception.InnerException;
            var innerCounter = 1;
            while (innerException != null)
            {
                message += string.Format(" Inner {0}: {1}", innerCounter,innerException.Message);
                innerException = innerException.InnerException;
                innerCounter ++;
            }
            return JObject.Parse(string.Format(
                "{{" +
                "isSuccess: \"{0}\"," +
                "message: \"{1}\"," +
                "stack: \"{2}\"" +
                "}}",
                false,
                EscapeForJson(message),
                EscapeForJson(exception.StackTrace)));
        }

        private static string EscapeForJson(string s)
        {
            // Encoding adds surrounding quotes, and dropping the first and last characters removes
            // them, so the escaped text can sit inside the literal's own quotes.
            var escaped = System.Web.HttpUtility.JavaScriptStringEncode(s, true);
            return escaped.Substring(1, escaped.Length - 2);
        }
    }
}
