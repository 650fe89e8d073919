using System.Collections.Generic;
using eDocument.DOM;
using eDocument.Core.Model;
using System.Web.Caching;

namespace eDocument.Viewer.Model.Context.Cache
{
    public interface IDocumentRepository
    {
        /// <summary>
        /// Returns an priroRo for the template and model, given the cultures available.
        /// </summary>
        priroRo GetDocument(Services.eDocumentTemplate template, ICoreModel model, ICollection <string> availableCultures);
    }
}
