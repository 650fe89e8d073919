using System;
using System.Linq;

namespace eDocument.Core.Actions
{
    /// <summary>
    /// Plain template data. TemplateRepositoryUrl has no setter, so it is always null unless it is
    /// set elsewhere.
    /// </summary>
    public class Template : ITemplate
    {
        /// <summary>
        /// Gets the name of the template
        /// </summary>
        public string Name { get; set; }


        /// <summary>
        /// Gets the internal id of the template (has no significance outside this server code.)
        /// </summary>
        public Guid Id { get; set; }


        /// <summary>
        /// Get the url of the template repository (SharePoint) that this template was loaded from.
        /// </summary>
        public string TemplateRepositoryUrl { get; }


        /// <summary>
        /// Gets the id of the FormModel (Altinn) or similar, that the template is associated with.
        /// </summary>
        public string FormId { get; set; }

        /// <summary>
        /// When set, PdfResponseItem renders through the injected generator instead of the generic
        /// PDF generator.
        /// </summary>
        public Guid? PdfTemplateId { get; set; }
    }
}
