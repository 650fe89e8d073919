/*
 * Business-layer access to the links between mail distribution lists and mail addresses. Saves go
 * straight to the data layer, and reads return the link rows with each linked address merged into
 * the same dataset.
 */
using System;

namespace eDocument.Server.BLL
{
	/// <summary>
	/// Business Logic
	/// </summary>
	internal class MailAddressOnMailDistributionList
	{
		public MailAddressOnMailDistributionList()
		{
		}

		public void Update(eDocument.Server.Model.eDocumentDataSet ds)
		{
			DAL.MailAddressOnMailDistributionList dalMailAddressOnMailDistributionList = new eDocument.Server.DAL.MailAddressOnMailDistributionList();
			dalMailAddressOnMailDistributionList.Update(ds);
		}

		public eDocument.Server.Model.eDocumentDataSet GetByMailDistributionListID(Guid mailDistributionListID)
		{
			DAL.MailAddressOnMailDistributionList dalMailAddressOnMailDistributionList = new eDocument.Server.DAL.MailAddressOnMailDistributionList();
			eDocument.Server.Model.eDocumentDataSet result = dalMailAddressOnMailDistributionList.GetByMailDistributionListID(mailDistributionListID);

			MailAddress mailAddress = new MailAddress();
			foreach (eDocument.Server.Model.eDocumentDataSet.MailAddressOnMailDistributionListRow row in result.MailAddressOnMailDistributionList)
			{
				// Each link row costs one address lookup. When that lookup finds nothing, the link
				// row stays in the result without its address; otherwise the whole dataset that
				// owns the address row is merged in.
				eDocument.Server.Model.eDocumentDataSet.MailAddressRow mailAddressRow = mailAddress.GetByMailAddressID(row.MailAddressID);
				if (mailAddressRow != null) 
				{
					result.Merge(mailAddressRow.Table.DataSet);
				}
			}
			
			return result;
		}
	}
}
