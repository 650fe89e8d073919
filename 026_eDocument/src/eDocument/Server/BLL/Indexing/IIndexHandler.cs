using System;

namespace eDocument.Server.BLL.Indexing
{
    /// <summary>
    /// Indexes the values of a submitted instance's indexed fields and searches them.
    /// </summary>
    internal interface IIndexHandler
    {
        void Handle(Guid templateVersion, Guid instanceID);
        SearchResult[] Search(SearchWord[] words);
    }
}
