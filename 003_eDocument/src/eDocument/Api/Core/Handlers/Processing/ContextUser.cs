/*
 * Settable holder of a caller's identity for the execution context; ExecutionContextFactory fills
 * it field by field from an ApiUser.
 */
using eDocument.Controls;
using System.Collections.Generic;

namespace eDocument.Api.Core.Handlers.Processing
{
    public class ContextUser : IUser
    {
        public string Id { get; set; }
        public string IdentityProvider { get; set; }
        public string Email { get; set; }
        public string Mobile { get; set; }
        public IDictionary<string, string> PropertyBag { get; set; }
        public string IdHashed { get; set; }
    }
}
