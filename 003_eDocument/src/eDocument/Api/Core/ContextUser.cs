/*
 * Plain data holder for a user's identity, contact details and an open string key/value bag,
 * exposed through the IUser interface.
 */
using System.Collections.Generic;
using eDocument.Controls;

namespace eDocument.Api.Core
{
    public class ContextUser : IUser
    {
        public string Id { get; set; }

        public string IdentityProvider { get; set; }

        public string Email { get; set; }

        public string Mobile { get; set; }

        public string IdHashed { get; set; }

        public IDictionary<string, string> PropertyBag { get; set; }
    }
}
