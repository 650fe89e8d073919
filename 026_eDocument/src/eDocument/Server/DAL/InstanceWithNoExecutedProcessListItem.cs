using System;
using eDocument.Server.Model;

namespace eDocument.Server.DAL
{
    /// <summary>
    /// Reads the view InstanceWithNoExecutedProcessListItem for the business layer and the services.
    /// </summary>
    public class InstanceWithNoExecutedProcessListItem : BaseComponent
    {
        private const string Select = "SELECT eDocumentInstanceID, ReferenceNumber, SubmittedOn, CreatedOn, eDocumentTemplateID, eDocumentTemplateName, SubmittedByConsumerID, ConsumerName FROM [InstanceWithNoExecutedProcessListItem]";

        public eDocumentDataSet GetAll()
        {
            return Fill("InstanceWithNoExecutedProcessListItem", Select);
        }
    }
}
