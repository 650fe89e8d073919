/*
 * Reads the eDocumentTemplateListItem view for the templates one consumer uploaded, optionally
 * leaving out sub-templates.
 */
using System;
using eDocument.Server.Model;

namespace eDocument.Server.DAL
{
    /// <summary>
    /// Reads the view eDocumentTemplateListItem for the business layer and the services.
    /// </summary>
    public class eDocumentTemplateListItem : BaseComponent
    {
        private const string Select = "SELECT eDocumentTemplateID, Name, ShortName, FormID, Comment, CreatedOn, IsPublished, IsDeleted, UploadedByConsumerID, CurrentEDocumentTemplateVersionID, Version, ParentTemplateId, DeviceId FROM [eDocumentTemplateListItem]";

        public eDocumentDataSet GetByUploadedByConsumerID(Guid consumerID, bool includeSubTemplates)
        {
            // When includeSubTemplates is false, the first test fails and only rows with no
            // ParentTemplateId pass. When it is true, every row of the consumer passes, child
            // templates included.
            return Fill("eDocumentTemplateListItem", Select + " WHERE UploadedByConsumerID = @consumerID AND (@includeSubTemplates = 1 OR ParentTemplateId IS NULL)", P("@consumerID", consumerID), P("@includeSubTemplates", includeSubTemplates));
        }
    }
}
