// Stand-in for Microsoft.AspNet.Identity.EntityFramework: an EF6 context whose users are the
// identity store's users (table AspNetUsers).
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity;

namespace Microsoft.AspNet.Identity.EntityFramework
{
    [Table("AspNetUsers")]
    public class IdentityUser : IUser
    {
        public IdentityUser()
        {
            Id = Guid.NewGuid().ToString();
        }

        [Key]
        public string Id { get; set; }

        public string UserName { get; set; }
    }

    public class IdentityDbContext<TUser> : DbContext where TUser : IdentityUser
    {
        /// <summary>
        /// throwIfV1Schema asks the store to refuse a database of the first identity schema; this
        /// store knows only one schema, so there is nothing to refuse.
        /// </summary>
        public IdentityDbContext(string nameOrConnectionString, bool throwIfV1Schema)
            : base(nameOrConnectionString)
        {
        }

        public virtual IDbSet<TUser> Users { get; set; }
    }
}
