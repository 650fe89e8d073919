/*
 * Reads the eDocumentTemplateSubmittedInstanceCountListItem view, which lists each template of a
 * consumer with its SubmittedInstanceCount.
 */
using System;
using eDocument.Server.Model;

namespace eDocument.Server.DAL
{
    /// <summary>
    /// Reads the view eDocumentTemplateSubmittedInstanceCountListItem for the business layer and the services.
    /// </summary>
    public class eDocumentTemplateSubmittedInstanceCountListItem : BaseComponent
    {
        private const string Select = "SELECT eDocumentTemplateID, Name, ShortName, FormID, UploadedByConsumerID, SubmittedInstanceCount FROM [eDocumentTemplateSubmittedInstanceCountListItem]";

        public eDocumentDataSet GetByConsumerID(Guid consumerID)
        {
            // Matches the method's consumerID against UploadedByConsumerID, so the rows are the
            // templates that consumer uploaded.
            return Fill("eDocumentTemplateSubmittedInstanceCountListItem", Select + " WHERE UploadedByConsumerID = @consumerID", P("@consumerID", consumerID));
        }
    }
}
