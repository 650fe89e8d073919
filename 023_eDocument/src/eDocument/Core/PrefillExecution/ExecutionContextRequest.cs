/*
 * Holds the URL, query string and cookies of an HTTP request for use during prefill execution.
 */
using eDocument.Core.Model;
using System;
using System.Collections.Specialized;
using System.Web;


namespace eDocument.Core.PrefillExecution
{
	public sealed class ExecutionContextRequest
	{
		public Uri Url { get; set; }
		public NameValueCollection QueryString { get; set; }
		public HttpCookieCollection Cookies { get; set; }
	}
}
