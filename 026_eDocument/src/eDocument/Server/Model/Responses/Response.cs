/*
 * Base for service responses holding success state, message, error code, error resource key and
 * server version. The resource overload of Fail builds a localized message, falling back to
 * resource text and then the key itself, and keeps a JSON snapshot of the request for diagnostics;
 * that snapshot is excluded from JSON.
 */
using System;
using System.Globalization;
using Brevity;
using eDocument.Model;
using eDocument.Server.Model.Requests;
using eDocument.Server.Resources;
using Newtonsoft.Json;

namespace eDocument.Server.Model.Responses
{
    public partial class Response : IResponse
    {
        public Response()
        {

        }

        /// <summary>
        /// Copies the status fields from another response so a derived response can carry them;
        /// Request and ServerVersion are not copied.
        /// </summary>
        protected Response(Response response)
        {
            ErrorCode = response.ErrorCode;
            IsSuccess = response.IsSuccess;
            ErrorResource = response.ErrorResource;
            Message = response.Message;
            Exception = response.Exception;
        }

        public string ErrorCode { get; set; }
        public string ErrorResource { get; set; }
        public bool IsSuccess { get; set; }
        public string Message { get; set; }

        [JsonIgnore]
        internal RequestInfo Request { get; set; }

        internal Exception Exception { get; set; }
        public string ServerVersion { get; set; }

        public void Success(string message = null, params object[] args)
        {
            IsSuccess = true;
            // A null message clears Message; otherwise args are applied with string.Format.
            Message = message != null ? string.Format(message, args) : null;
        }

        public void Fail(string message, params object[] args)
        {
            IsSuccess = false;
            Message = message != null ? string.Format(message, args) : null;
        }

        /// <summary>
        /// The resource's error text without the database's own texts (ResponseUtil's form).
        /// </summary>
        public void Fail(string resource, Request request, params object[] args)
        {
            Fail(resource, request, null, args);
        }

        public void Fail(string resource, Request request, IDbFactory dbFactory, params object[] args)
        {
            if (string.IsNullOrEmpty(resource)) throw new ArgumentException("resource");
            ErrorResource = resource;

            // Culture for dates and the resource fallback: the request's UI culture, or the
            // thread's when request is null.
            var ci = request != null ? request.UiCultureInfo : CultureInfo.CurrentUICulture;

            if (args != null)
            {
                for (int i = 0; i < args.Length; i++)
                {
                    // DateTime arguments are replaced in the args array itself with
                    // culture-formatted strings, so an array the caller passed explicitly is
                    // changed too.
                    if (args[i] is DateTime) args[i] = ((DateTime)args[i]).ToString(ci);
                }
            }

            IsSuccess = false;

            try
            {
                Message = GetDatabaseMessage(resource, request, args, dbFactory);
            }
            catch (FormatException)
            {
                // On a format error the message becomes the plain resource text for the culture,
                // without args applied.
                Message = Errors.ResourceManager.GetString(resource, ci);
            }

            // As a last resort the resource key itself becomes the message.
            if (string.IsNullOrEmpty(Message)) Message = resource;

            Request = new RequestInfo(request);
        }

        /// <summary>
        /// Applies args with FormatWith, then doubles leftover braces so a later string.Format
        /// keeps them literal, as "x {y}" becomes "x {{y}}".
        /// </summary>
        private static string Format(string message, object[] args)
        {
            if (string.IsNullOrWhiteSpace(message)) return message;
            message = message.FormatWith(args);
            message = message.Replace("{", "{{");
            message = message.Replace("}", "}}");
            return message;
        }

        /// <summary>
        /// Blank, nb-no, no and nb map to "nb"; nn-no and nn to "nn"; en-us and en to "en"; others
        /// are lowercased, so "en-GB" gives "en-gb".
        /// </summary>
        private static string GetLanguage(string culture)
        {
            string language;
            if (string.IsNullOrWhiteSpace(culture) || culture.ToLower() == "nb-no" || culture.ToLower() == "no" || culture.ToLower() == "nb") language = "nb";
            else if (culture.ToLower() == "nn-no" || culture.ToLower() == "nn") language = "nn";
            else if (culture.ToLower() == "en-us" || culture.ToLower() == "en") language = "en";
            else language = culture.ToLower();
            return language;
        }
    }

    [Serializable]
    public class RequestInfo
    {
        public RequestInfo()
        {

        }
        /// <summary>
        /// A null request is recorded as Data "null" with Type left null.
        /// </summary>
        public RequestInfo(Request request)
        {
            if (request == null)
            {
                Data = "null";
            }
            else
            {
                Data = request.ToJson();
                Type = request.GetType().FullName;
            }
        }
        public string Type { get; private set; }
        public string Data { get; private set; }
    }
}
