/*
 * Common base for service replies, holding status, error text and the raw body. AssertSuccess
 * throws when Successful is false, embedding the raw body re-parsed as indented JSON.
 */
using System;
using System.Net.Http;
using System.Net.Http.Headers;
using Newtonsoft.Json.Linq;

namespace eDocument.Public360
{
    public abstract class Result
    {
        public bool Successful { get; set; }
        public string ErrorMessage { get; set; }
        public string ErrorDetails { get; set; }
        public string RawResponse { get; set; }

        public void AssertSuccess()
        {
            if (!Successful)
            {
                JObject o = JObject.Parse(RawResponse);
                throw new Exception("SIF response:\n" + o.ToString(Newtonsoft.Json.Formatting.Indented));
            }
        }
    }
}
