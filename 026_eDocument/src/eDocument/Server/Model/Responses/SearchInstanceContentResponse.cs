/*
 * Adds one member to Response: the search hits as an array of SearchResult.
 */
using System.Collections.Specialized;
using eDocument.Server.BLL.Indexing;

namespace eDocument.Server.Model.Responses
{
    public class SearchInstanceContentResponse : Response
    {
        public SearchResult[] SearchResult { get; set; }
    }
}
