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

        public bool IsAdmin { get; set; }

    }
}
