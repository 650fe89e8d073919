/*
 * Instance data response carrying the instance rendered as an Html string.
 */
using System.Collections.Specialized;
using eDocument.Server.BLL.Indexing;

namespace eDocument.Server.Model.Responses
{
    public class GetInstanceHtmlResponse : GetInstanceDataResponse
    {
        public string Html { get; set; }
    }
}
