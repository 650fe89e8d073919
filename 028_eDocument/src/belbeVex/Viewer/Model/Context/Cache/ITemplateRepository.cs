using System;
using System.Web.Caching;
using System.Runtime.CompilerServices;
using belbeVex.Viewer.Common;
using belbeVex.Viewer.Services;
using belbeVex.DOM;
using belbeVex.Core.Services.Service;

namespace belbeVex.Viewer.Model.Context.Cache
{
    public interface ITemplateRepository
    {
        /// <summary>
        /// Templates are found by ID or short name with an optional version, by version ID, or by
        /// instance as a Guid or a string reference. Failure comes back through the out parameter.
        /// </summary>
        belbeVexTemplate GetTemplate(Guid templateID, Nullable<int> version, out DefaultErrorInformation info, Device preferredDevice, String subscriberUsername);
        belbeVexTemplate GetTemplate(String shortName, Nullable<int> version, out DefaultErrorInformation information, Device preferredDevice, String subscriberUsername);
        belbeVexTemplate GetTemplateVersion(Guid templateVersionID, out DefaultErrorInformation info, String subscriberUsername);
        belbeVexTemplate GetTemplateVersionByInstanceId(Guid instanceId, out DefaultErrorInformation info, String subscriberUsername);
        belbeVexTemplate GetTemplateVersionByInstanceId(String refId, out DefaultErrorInformation error, String subscriberUsername);
    }


}
