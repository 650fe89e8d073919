/*
 * Instance data response carrying the requested instance's SignObject array.
 */
using System.Collections.Specialized;
using eDocument.Server.BLL.Indexing;

namespace eDocument.Server.Model.Responses
{
    public class GetInstanceSignObjectsResponse : GetInstanceDataResponse
    {
        public SignObject[] SignObjects { get; set; }
    }
}
