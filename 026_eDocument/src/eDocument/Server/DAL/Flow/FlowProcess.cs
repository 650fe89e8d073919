/*
 * Reads and saves FlowProcess rows, which hold the process definitions with their message
 * templates and settings. GetAll and GetByConsumerID return whole datasets filled into the
 * FlowProcess table, while GetByFlowProcessID returns one typed row. Each method builds on the
 * shared Select, and the filtered queries pass their id as a parameter.
 */
using System;
using eDocument.Server.Model;

namespace eDocument.Server.DAL.Flow
{
    /// <summary>
    /// Reads and writes the table FlowProcess for the business layer and the services.
    /// </summary>
    public class FlowProcess : BaseComponent
    {
        private const string Select = "SELECT FlowProcessID, Name, Caption, Description, StartStatusId, ConsumerID, MessageTemplateUserMessageSubject, MessageTemplateUserMessageBody, MessageTemplateCaseAssignedMessageSubject, MessageTemplateCaseAssignedMessageBody, AuthorizationType, IsIncludedInDeleteSchedule FROM [FlowProcess]";

        public void Update(eDocumentDataSet ds)
        {
            Update(ds, "FlowProcess");
        }

        /// <summary>
        /// There is no WHERE clause, so this reads every process of every consumer.
        /// </summary>
        public eDocumentDataSet GetAll()
        {
            return Fill("FlowProcess", Select);
        }

        public eDocumentDataSet GetByConsumerID(Guid consumerID)
        {
            return Fill("FlowProcess", Select + " WHERE ConsumerID = @consumerID", P("@consumerID", consumerID));
        }

        /// <summary>
        /// Unlike the other two readers, this returns a single typed row looked up by the key.
        /// </summary>
        public eDocumentDataSet.FlowProcessRow GetByFlowProcessID(Guid flowProcessID)
        {
            return FillRow<eDocumentDataSet.FlowProcessRow>("FlowProcess", Select + " WHERE FlowProcessID = @flowProcessID", P("@flowProcessID", flowProcessID));
        }
    }
}
