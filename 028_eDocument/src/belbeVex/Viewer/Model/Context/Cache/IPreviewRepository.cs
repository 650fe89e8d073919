using System;

using System.Web.Caching;
using belbeVex.Viewer.Services;
using belbeVex.Viewer.Common;

namespace belbeVex.Viewer.Model.Context.Cache
{
    public interface IPreviewRepository
    {
        /// <summary>
        /// Both lookups take the same preview ID, and each reports failure through its own out
        /// parameter.
        /// </summary>
        belbeVexTemplate GetTemplate(Guid previewID, out DefaultErrorInformation info);
        belbeVexPreview GetPreview(Guid previewID, out DefaultErrorInformation info);
    }
}
