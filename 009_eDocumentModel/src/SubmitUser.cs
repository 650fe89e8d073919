using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using eDocument.Core.Web;

namespace eDocument.Model
{
	/// <summary>
	/// represents the user inside eDocument, a manager has a consumerid and a
	/// username (to access eDocument), several consumers can have a user with the
	/// same username, and it's up to the consumer to authenticate the user.
	/// </summary>
	[Table("SubmitUser")]
    public class SubmitUser : IEquatable<SubmitUser>
	{
        [Key]
	    [Column("SubmitUserID")]
        public Guid Id { get; set; }
        /// <summary>
        /// Usernames are globally unique, so two users can never share one.
        /// </summary>
        [Index(IsUnique = true)]
		public string Username { get; set; }

		[Obsolete("From 7.0, username is unique and shared among all consumers. Namespace is phased out.", false)]
		public string Namespace { get; set; }

		/// <summary>
		/// Originates from when SubmitUser was not globally unique
		/// </summary>
		[Obsolete("From 7.0, username is unique and shared among all consumers. Namespace is phased out.", false)]
		[Column("ConsumerID")]
		public Guid ConsumerId { get; set; }

		public DateTime CreatedOn { get; set; }
        [Column(TypeName="VARCHAR")]
	    [StringLength(450)]
	    [Index]
		public string Email { get; set; } // property "username" may be an email, but may also be a username for accessing AD.

        /// <summary>
        /// Equality compares Username only; GetHashCode is not overridden, so hashed collections do
        /// not follow this equality.
        /// </summary>
        public bool Equals(SubmitUser other)
        {
            if (other == null)
            {
                return false;
            }
            else return Username == other.Username;
        }

	    /// <summary>
	    /// A null SubmitUser throws here; the ApiUser carries the username and e-mail only.
	    /// </summary>
	    public static implicit operator ApiUser(SubmitUser submitUser)
	    {
	        return new ApiUser(submitUser.Username) {EMail = submitUser.Email};
	    }
	}
}
