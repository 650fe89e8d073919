/*
 * Fetches the template or preview for a preview ID. Each lookup returns its error details through
 * an out DefaultErrorInformation.
 */
using System;

using System.Web.Caching;
using eDocument.Viewer.Services;
using eDocument.Viewer.Common;

namespace eDocument.Viewer.Model.Context.Cache
{
    public interface IPreviewRepository
    {
        eDocumentTemplate GetTemplate(Guid previewID, out DefaultErrorInformation info);
        eDocumentPreview GetPreview(Guid previewID, out DefaultErrorInformation info);
    }
}
