/*
 * Instance data request that adds a CssUrl for the generated HTML.
 */
using System;
using eDocument.Model;
using eDocument.Server.BLL.Indexing;

namespace eDocument.Server.Model.Requests
{
    public class GetInstanceHtmlRequest : GetInstanceDataGenericRequest
    {
        public string CssUrl { get; set; }
    }
}
