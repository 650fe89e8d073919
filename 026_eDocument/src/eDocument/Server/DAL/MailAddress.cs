/*
 * Gives typed access to the MailAddress table: the addresses of one consumer, or one address by
 * its id.
 */
using System;
using eDocument.Server.Model;

namespace eDocument.Server.DAL
{
    /// <summary>
    /// Reads and writes the table MailAddress for the business layer and the services.
    /// </summary>
    public class MailAddress : BaseComponent
    {
        private const string Select = "SELECT MailAddressID, Name, Address, Comment, CreatedOn, ConsumerID FROM [MailAddress]";

        public void Update(eDocumentDataSet ds)
        {
            Update(ds, "MailAddress");
        }

        public eDocumentDataSet GetByConsumerID(Guid consumerID)
        {
            return Fill("MailAddress", Select + " WHERE ConsumerID = @consumerID", P("@consumerID", consumerID));
        }

        public eDocumentDataSet.MailAddressRow GetByMailAddressID(Guid mailAddressID)
        {
            // Returns the single typed row for that address id.
            return FillRow<eDocumentDataSet.MailAddressRow>("MailAddress", Select + " WHERE MailAddressID = @mailAddressID", P("@mailAddressID", mailAddressID));
        }
    }
}
