/*
 * Declares the contract for finding template versions by several keys, for reading and writing a
 * version's stored form as binary or as JSON, and for getting the priroRo form object of a
 * version.
 */
using System;
using System.Collections.Generic;
using eDocument.Api.Common;
using eDocument.DOM;
using eDocument.Model;

namespace eDocument.Server.BLL
{
    /// <summary>
    /// The template versions: their rows, their stored form (binary or JSON) and the form object.
    /// </summary>
    public interface ITemplateVersionRepository
    {
        TemplateVersion GetByVersionId(Guid versionId);
        TemplateVersion GetByInstanceId(Guid instanceId);
        TemplateVersion GetByReferenceNumber(string referenceNumber);
        /// <summary>
        /// Unlike the other lookups, which return a single version, this one returns many versions
        /// for one template.
        /// </summary>
        IEnumerable<TemplateVersion> GetByTemplateIdAndPublishDateNotNull(Guid templateId);
        byte[] GetBinary(Guid versionId);
        bool IsJson(Guid versionId);
        string GetJson(Guid versionId);
        priroRo GetEDocumentObject(Guid versionId);
        void SetJson(Guid versionId, string jsonString);
        void SetBinary(Guid versionId, byte[] binary);
        void SetUpPrefillAndFieldRelationAndRunHooks(TemplateVersion eDocumentTemplateVersion, Template template, priroRo form, IScopedServiceLocator serviceLocator);
    }
}
