/*
 * Searches indexed instance content for the request's words and returns the IndexHandler result.
 * This happens only for a consumer that passes AuthenticateConsumer; otherwise the Response is
 * returned without searching.
 */
using Common.Logging;
using eDocument.Server.BLL.Indexing;
using eDocument.Server.Model.Requests;
using eDocument.Server.Model.Responses;

namespace eDocument.Server.BLL.AbstractionLayer
{
    internal class SearchInstanceContentHandler : Handler<SearchInstanceContentRequest, SearchInstanceContentResponse>
    {
        public override SearchInstanceContentResponse Process(SearchInstanceContentRequest request)
        {
            if (!AuthenticateConsumer(request)) return Response;

            IndexHandler indexHandler = new IndexHandler();
            var searchResult = indexHandler.Search(request.SearchWords);
            Response.SearchResult = searchResult;
            Success();

            return Response;
        }
    }
}
