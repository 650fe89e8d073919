/*
 * One search hit, built by IndexHandler.Search from a SearchResultListItem row. IsUserLoggedIn
 * comes from whether the row's user GUID is empty, and Username may stay null.
 */
using System;

namespace eDocument.Server.BLL.Indexing
{
    public sealed class SearchResult
    {
        public Guid InstanceID { get; set; }
        public String ReferenceNumber { get; set; }
        public DateTime SubmittedOn { get; set; }
        public DateTime CreatedOn { get; set; }
        public string ConsumerUserName { get; set; }
        public string ConsumerName { get; set; }
        public string TemplateName { get; set; }
        public bool IsUserLoggedIn { get; set; }
        public string SearchKeys { get; set; }
        public string Username { get; set; }
    }
}
