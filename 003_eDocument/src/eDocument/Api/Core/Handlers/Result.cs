using System;
using System.Collections.Generic;
using System.Net;
using eDocument.Core.Web.Filters;
using eDocument.Server.Model.Responses;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace eDocument.Api.Core.Handlers
{
    /// <summary>
    /// What a handler answers: success, the HTTP status and message, and the headers to send
    /// (those of the authorization among them). GetContent gives the body.
    /// </summary>
    public class Result
    {
        public Result()
        {
            IsSuccess = true;
            StatusCode = HttpStatusCode.OK;
            Headers = new List<Tuple<string, string>>();
        }

        public Result(HttpStatusCode httpStatusCode, string message) : this()
        {
            StatusCode = httpStatusCode;
            IsSuccess = (int)httpStatusCode >= 200 && (int)httpStatusCode < 300;
            Message = message;
        }

        /// <summary>
        /// The answer to a request the authorization turned down (or let through), with its headers.
        /// </summary>
        public Result(TokenAuthorizeResult authorizeResult) : this()
        {
            IsSuccess = authorizeResult.IsAuthorized;
            if (!IsSuccess)
                StatusCode = authorizeResult.StatusCode != 0 ? authorizeResult.StatusCode : HttpStatusCode.Unauthorized;
            Message = authorizeResult.Message;
            AddHeaders(authorizeResult.GetHeaders());
        }

        /// <summary>
        /// The answer of a server handler; a failed one gets the given status (else 500).
        /// </summary>
        public Result(Response response, HttpStatusCode? httpStatusCode = null) : this()
        {
            IsSuccess = response.IsSuccess;
            Message = response.Message;
            if (!IsSuccess)
                StatusCode = httpStatusCode ?? HttpStatusCode.InternalServerError;
        }

        /// <summary>
        /// A new successful result (200) without content.
        /// </summary>
        public static Result Ok => new Result();

        public bool IsSuccess { get; set; }
        public string Message { get; set; }
        public HttpStatusCode StatusCode { get; set; }
        public List<Tuple<string, string>> Headers { get; set; }

        public void AddHeader(string name, string value)
        {
            Headers.Add(new Tuple<string, string>(name, value));
        }

        public void AddHeaders(IDictionary<string, string> headers)
        {
            if (headers == null) return;
            foreach (var header in headers)
                Headers.Add(new Tuple<string, string>(header.Key, header.Value));
        }

        public virtual string GetContent()
        {
            return Message;
        }
    }

    /// <summary>
    /// A result with content, which is the body (as JSON) when there is any.
    /// </summary>
    public class Result<T> : Result
    {
        public Result()
        {
        }

        public Result(T content)
        {
            Content = content;
        }

        public Result(HttpStatusCode httpStatusCode, string message) : base(httpStatusCode, message)
        {
        }

        public Result(HttpStatusCode httpStatusCode, T content) : base(httpStatusCode, null)
        {
            Content = content;
        }

        public Result(TokenAuthorizeResult authorizeResult) : base(authorizeResult)
        {
        }

        public Result(Response response, HttpStatusCode? httpStatusCode = null) : base(response, httpStatusCode)
        {
        }

        public T Content { get; set; }

        public override string GetContent()
        {
            if (Content == null) return base.GetContent();
            if (Content is string) return Content as string;
            if (Content is JToken) return (Content as JToken).ToString(Formatting.None);
            return JsonConvert.SerializeObject(Content);
        }
    }

    /// <summary>
    /// A result whose content, any object, is sent as JSON.
    /// </summary>
    public class JsonResult : Result<object>
    {
        public JsonResult(object content) : base(content)
        {
        }

        public JsonResult(HttpStatusCode httpStatusCode, string message) : base(httpStatusCode, message)
        {
        }
    }

    /// <summary>
    /// A result whose content is a file to download.
    /// </summary>
    public class AttachmentResult<T> : Result<T>
    {
        public AttachmentResult(T content) : base(content)
        {
        }

        public AttachmentResult(HttpStatusCode httpStatusCode, string message) : base(httpStatusCode, message)
        {
        }

        public AttachmentResult(TokenAuthorizeResult authorizeResult) : base(authorizeResult)
        {
        }

        public AttachmentResult(Response response, HttpStatusCode? httpStatusCode = null) : base(response, httpStatusCode)
        {
        }

        public string FileName { get; set; }
        public string ContentType { get; set; }
    }
}
