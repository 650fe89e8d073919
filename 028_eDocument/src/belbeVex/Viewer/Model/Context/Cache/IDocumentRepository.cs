using System.Collections.Generic;
using belbeVex.DOM;
using belbeVex.Core.Model;
using System.Web.Caching;

namespace belbeVex.Viewer.Model.Context.Cache
{
    public interface IDocumentRepository
    {
        /// <summary>
        /// Returns an priroRo for the template and model, given the cultures available.
        /// </summary>
        priroRo GetDocument(Services.belbeVexTemplate template, ICoreModel model, ICollection <string> availableCultures);
    }
}
