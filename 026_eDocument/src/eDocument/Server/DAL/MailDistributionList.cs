/*
 * Gives typed access to the MailDistributionList table: the lists of one consumer, or one list by
 * its id.
 */
using System;
using eDocument.Server.Model;

namespace eDocument.Server.DAL
{
    /// <summary>
    /// Reads and writes the table MailDistributionList for the business layer and the services.
    /// </summary>
    public class MailDistributionList : BaseComponent
    {
        private const string Select = "SELECT MailDistributionListID, Name, Comment, CreatedOn, ConsumerID FROM [MailDistributionList]";

        public void Update(eDocumentDataSet ds)
        {
            Update(ds, "MailDistributionList");
        }

        public eDocumentDataSet GetByConsumerID(Guid consumerID)
        {
            // Returns every list whose ConsumerID matches.
            return Fill("MailDistributionList", Select + " WHERE ConsumerID = @consumerID", P("@consumerID", consumerID));
        }

        public eDocumentDataSet.MailDistributionListRow GetByMailDistributionListID(Guid mailDistributionListID)
        {
            return FillRow<eDocumentDataSet.MailDistributionListRow>("MailDistributionList", Select + " WHERE MailDistributionListID = @mailDistributionListID", P("@mailDistributionListID", mailDistributionListID));
        }
    }
}
