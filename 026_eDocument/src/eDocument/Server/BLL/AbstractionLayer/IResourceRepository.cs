/*
 * Resource storage keyed by a directory and a key. Callers can test for resources, list them or
 * their supported cultures, and persist one, getting a string back. They can also apply resources
 * to a priroRo document, either from a core model or from an explicit culture, template id and
 * template version id.
 */
using System;
using System.Collections.Generic;
using eDocument.DOM;
using eDocument.Core.Model;
using eDocument.Server.Model;

namespace eDocument.Server.BLL.AbstractionLayer
{
    public interface IResourceRepository
    {
        bool HasResources(string directory, string key);
        List<Resource> GetResources(string directory, string key);
        List<string> GetSupportedCultures(string directory, string key);
        string Persist(string path, Resource resource, string documentResourceKey, Guid? templateId);
        void ApplyResources(priroRo document, ICoreModel model);
        void ApplyResources(priroRo document, string culture, Guid eDocumentTemplateId, Guid currentEDocumentTemplateVersionId);
    }
}
