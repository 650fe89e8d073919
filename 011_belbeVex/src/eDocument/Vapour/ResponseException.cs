/*
 * Exception for an unsuccessful HTTP response; its message is the status code and the reason
 * phrase, such as "NotFound: Not Found".
 */
using System;
using System.Net.Http;

namespace eDocument.Vapour
{
    public class ResponseException : Exception
    {
        public ResponseException(HttpResponseMessage response)
        : base(string.Format("{0}: {1}", response.StatusCode, response.ReasonPhrase))
        {
        }
    }
}
