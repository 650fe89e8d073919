using System;
using System.Web;
using eDocument.Api.Common;
using eDocument.Core.Web.Filters;

namespace eDocument.Api.Core
{
    /// <summary>
    /// The API's address for a customer (ApiUserAuthorizeHandler sends a user without a token to its
    /// "/login"): the address the current request came to, with the application's path and the customer.
    /// </summary>
    public sealed class ApiEnvironment : IEnvironment, IApiService
    {
        public string GetApiUrl(string customerUsername)
        {
            var request = HttpContext.Current.Request;
            return request.Url.GetLeftPart(UriPartial.Authority) + request.ApplicationPath.TrimEnd('/') + "/" + customerUsername;
        }
    }
}
