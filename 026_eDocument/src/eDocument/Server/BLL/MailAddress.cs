/*
 * Business layer for mail addresses. Saving passes straight to the data access class. Reading a
 * consumer's addresses also brings in every system-defined address. CheckParameterValueReference
 * stops the deletion of addresses that Action parameters still refer to.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using eDocument.Core.Actions;
using eDocument.Server.Common;
using eDocument.Server.Model;
namespace eDocument.Server.BLL
{
    /// <summary>
	/// Summary description for MailAddress.
	/// </summary>
	internal class MailAddress : IParameterValueReferable
	{

		/* Public and Internal methods */

		public void Update(eDocumentDataSet ds)
		{
			DAL.MailAddress mailAddressDal = new eDocument.Server.DAL.MailAddress();
			mailAddressDal.Update(ds);
		}

		public eDocumentDataSet GetByConsumerID(Guid consumerID)
		{
			DAL.MailAddress mailAddressDal = new eDocument.Server.DAL.MailAddress();
			eDocumentDataSet Result = mailAddressDal.GetByConsumerID(consumerID);

			// System-defined addresses are added to every consumer's result. Each one is looked up
			// by its MailAddressID and skipped when no matching row exists.
			SystemdefinedMailAddress systemdefinedMailAddress = new SystemdefinedMailAddress();
			eDocumentDataSet systemdefinedMailAddressDs = systemdefinedMailAddress.GetAll();
			foreach (eDocumentDataSet.SystemdefinedMailAddressRow systemdefinedMailAddressRow in systemdefinedMailAddressDs.SystemdefinedMailAddress)
			{
				eDocumentDataSet.MailAddressRow mailAddressRow = GetByMailAddressID(systemdefinedMailAddressRow.MailAddressID);
				if (mailAddressRow != null)
				{
					// ImportRow copies the row, with its values and row state, into the consumer's
					// MailAddress table.
					Result.MailAddress.ImportRow(mailAddressRow);
				}
			}

			return Result;
		}

		public eDocumentDataSet.MailAddressRow GetByMailAddressID(Guid mailAddressID)
		{
			DAL.MailAddress mailAddressDal = new eDocument.Server.DAL.MailAddress();
			return mailAddressDal.GetByMailAddressID(mailAddressID);
		}

		public void CheckParameterValueReference(eDocumentDataSet ds)
		{
			ParameterOnAction paramOnActionBll = new ParameterOnAction();
			foreach (eDocumentDataSet.MailAddressRow mailAddressRow in ds.MailAddress)
			{
				// A deleted row is restored to read its ID and Name, which also discards any other
				// pending edits on it. It is deleted again only if no Action has a parameter value
				// equal to that ID. Otherwise the exception lists the dependent action names and
				// the row stays restored.
				if (mailAddressRow.RowState == System.Data.DataRowState.Deleted)
				{
					mailAddressRow.RejectChanges();
					eDocumentDataSet paramOnActionsDs = paramOnActionBll.GetByParameterValue(mailAddressRow.MailAddressID.ToString());
					if (paramOnActionsDs.Action.Count == 0)
					{
						mailAddressRow.Delete();
					}
					else
					{
						StringBuilder actionNames = new StringBuilder();
						actionNames.Append("The following Actions are dependent on the MailAddress \"" + mailAddressRow.Name + "\": ");
						foreach (eDocumentDataSet.ActionRow paramOnAction in paramOnActionsDs.Action)
						{
							actionNames.Append(paramOnAction.Name + ", ");
						}
						// Removes the final ", " so the message ends with the last action name.
						actionNames.Remove(actionNames.Length - 2, 2);
						throw new Exception(actionNames.ToString());
					}
				}
			}
		}

	}
}
