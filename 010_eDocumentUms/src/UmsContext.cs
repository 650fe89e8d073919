/*
 * Entity Framework context for ASP.NET Identity users, roles and claims, stored through the
 * "eDocumentUms" connection.
 */
using Microsoft.AspNet.Identity.EntityFramework;

namespace eDocument.Ums
{
    public class UmsContext : IdentityDbContext<IdentityUser>
    {
        /// <summary>
        /// Passing false tells IdentityDbContext not to throw when it finds an older Identity
        /// schema.
        /// </summary>
        public UmsContext()
            : base("eDocumentUms", false)

        { }

        public static UmsContext Create()
        {
            return new UmsContext();
        }
    }
}
