/*
 * A user's read-only Id, hashed Id and identity provider; a settable email and mobile; and a
 * string property bag.
 */
using System.Collections.Generic;

namespace eDocument.Controls
{
        public interface IUser
        {
            string Id { get; }
            string IdHashed { get; }
            string IdentityProvider { get; }
            string Email { get; set; }
            string Mobile { get; set; }
            IDictionary<string, string> PropertyBag { get; set; }
        }
}
