/*
 * Finds templates by ID, short name, template version ID or instance. Each lookup returns an
 * eDocumentTemplate and passes failure details back through an out DefaultErrorInformation, so
 * callers must check that out value as well as the result. Every method takes a subscriber
 * username.
 */
using System;
using System.Web.Caching;
using System.Runtime.CompilerServices;
using eDocument.Viewer.Common;
using eDocument.Viewer.Services;
using eDocument.DOM;
using eDocument.Core.Services.Service;
using Device = eDocument.Core.Services.Service.Device;

namespace eDocument.Viewer.Model.Context.Cache
{
    public interface ITemplateRepository
    {
        /// <summary>
        /// The version is nullable, so a caller may leave it out.
        /// </summary>
        eDocumentTemplate GetTemplate(Guid templateID, Nullable<int> version, out DefaultErrorInformation info, Device preferredDevice, String subscriberUsername);
        eDocumentTemplate GetTemplate(String shortName, Nullable<int> version, out DefaultErrorInformation information, Device preferredDevice, String subscriberUsername);
        eDocumentTemplate GetTemplateVersion(Guid templateVersionID, out DefaultErrorInformation info, String subscriberUsername);
        eDocumentTemplate GetTemplateVersionByInstanceId(Guid instanceId, out DefaultErrorInformation info, String subscriberUsername);
        /// <summary>
        /// Same lookup as the Guid overload, but keyed by a string reference ID.
        /// </summary>
        eDocumentTemplate GetTemplateVersionByInstanceId(String refId, out DefaultErrorInformation error, String subscriberUsername);
    }


}
