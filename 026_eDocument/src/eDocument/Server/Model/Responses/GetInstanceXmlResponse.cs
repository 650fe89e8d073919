/*
 * Instance data response carrying the instance's data as an Xml string.
 */
using System.Collections.Specialized;
using eDocument.Server.BLL.Indexing;

namespace eDocument.Server.Model.Responses
{
    public class GetInstanceXmlResponse : GetInstanceDataResponse
    {
        public string Xml { get; set; }
    }
}
