using System;

namespace eDocument.Core.Web.Filters
{
    /// <summary>
    /// Marks an action or controller as an admin endpoint, which switches the cookie name and skips
    /// the directory login.
    /// </summary>
    public sealed class TokenFilterConfigAttribute : Attribute
    {
        public TokenFilterConfigAttribute(bool isAdmin)
        {
            IsAdmin = isAdmin;
        }

        /// <summary>
        /// Names the cookies the token is read from, tried in the given order; naming the admin
        /// cookie makes the endpoint an admin endpoint.
        /// </summary>
        public TokenFilterConfigAttribute(params string[] cookieNames)
        {
            CookieNames = cookieNames;
            IsAdmin = Array.IndexOf(cookieNames, JwtCookie.DefaultAdminTokenCookieName) >= 0;
        }

        public bool IsAdmin { get; set; }

        public string[] CookieNames { get; private set; }

    }
}
