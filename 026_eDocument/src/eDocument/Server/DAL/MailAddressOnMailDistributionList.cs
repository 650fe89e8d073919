/*
 * Gives typed access to the MailAddressOnMailDistributionList table, whose rows pair an address
 * with a list.
 */
using System;
using eDocument.Server.Model;

namespace eDocument.Server.DAL
{
    /// <summary>
    /// Reads and writes the table MailAddressOnMailDistributionList for the business layer and the services.
    /// </summary>
    public class MailAddressOnMailDistributionList : BaseComponent
    {
        private const string Select = "SELECT MailAddressID, MailDistributionListID, Comment FROM [MailAddressOnMailDistributionList]";

        public void Update(eDocumentDataSet ds)
        {
            Update(ds, "MailAddressOnMailDistributionList");
        }

        public eDocumentDataSet GetByMailDistributionListID(Guid mailDistributionListID)
        {
            // Returns the address rows of one list, not the addresses themselves.
            return Fill("MailAddressOnMailDistributionList", Select + " WHERE MailDistributionListID = @mailDistributionListID", P("@mailDistributionListID", mailDistributionListID));
        }
    }
}
