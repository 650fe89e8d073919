/*
 * Response carrying a user's Active Directory manager and the groups the user is a member of.
 */
using System.Collections.Specialized;
using eDocument.Server.BLL.Indexing;

namespace eDocument.Server.Model.Responses
{
    public class GetActiveDirectoryUserPropertiesResponse : Response
    {
        public string Manager { get; set; }
        public StringCollection MemberOfGroups { get; set; }
    }
}
