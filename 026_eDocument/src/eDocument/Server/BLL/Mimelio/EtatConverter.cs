/*
 * Builds and refreshes child consumer rows from Mimelio etat rows. CreateConsumer sets the fixed
 * fields of a new row: key, random password, creator, parent and installation type. It then calls
 * UpdateConsumer, which fills each contact field from the etat when that value is non-null and not
 * blank. Otherwise the field comes from the parent consumer loaded by ID. VPN, front page, URL and
 * test flag are always taken from the parent.
 */
using System;
using eDocument.Server.Mimelio.Model;
using eDocument.Server.Model;

namespace eDocument.Server.BLL.Mimelio
{
	/// <summary>
	/// Summary description for EtatConverter.
	/// </summary>
	internal class EtatConverter
	{
		public void UpdateConsumer(eDocumentDataSet.ConsumerRow consumer, MimelioDataSet.tblETATRow etat, Guid parentConsumerID)
		{
			Consumer consumerBll = new Consumer();
            // The parent is loaded once per call and serves as the fallback for every blank etat
            // field below.
            eDocument.Model.Customer parentConsumer = consumerBll.GetByConsumerID(parentConsumerID);
			// The etat ID as text becomes the username, so updating the same etat again keeps the
			// same login name.
			consumer.Username = etat.intEtatID.ToString();
			
			// A value of only whitespace counts as missing. An etat named "Bygg" under parent
			// "Kommune" gives "Kommune - Bygg", while a blank name gives just "Kommune".
			if(!etat.IsvchEtNavnNull() && etat.vchEtNavn.Trim() != string.Empty)
			{
				consumer.Name = parentConsumer.Name + " - " + etat.vchEtNavn;
			}
			else
			{
				consumer.Name = parentConsumer.Name;
			}
			
			if(!etat.IsvchEtAdr1Null() && etat.vchEtAdr1.Trim() != string.Empty)
			{
				consumer.Address1 = etat.vchEtAdr1;
			}
			else
			{
				consumer.Address1 = parentConsumer.Address1;
			}
			
			if(!etat.IsvchEtAdr2Null() && etat.vchEtAdr2.Trim() != string.Empty)
			{
				consumer.Address2 = etat.vchEtAdr2;
			}
			else
			{
				consumer.Address2 = parentConsumer.Address2;
			}
			
			if(!etat.IsvchPostNrNull() && etat.vchPostNr.Trim() != string.Empty)
			{
				consumer.Zip = etat.vchPostNr;
			}
			else
			{
				consumer.Zip = parentConsumer.Zip;
			}
			
			if(!etat.IsvchEtPstedNull() && etat.vchEtPsted.Trim() != string.Empty)
			{
				consumer.City = etat.vchEtPsted;
			}
			else
			{
				consumer.City = parentConsumer.City;
			}

			if (!etat.IsvchEtTlfNull() && etat.vchEtTlf.Trim() != string.Empty)
			{
				consumer.Telephone = etat.vchEtTlf;
			}
			else
			{
				consumer.Telephone = parentConsumer.Telephone;
			}

			if (!etat.IsvchEtFaksNull() && etat.vchEtFaks.Trim() != string.Empty)
			{
				consumer.Telefax = etat.vchEtFaks;
			}
			else
			{
				consumer.Telefax = parentConsumer.Telefax;
			}
			
			if(!etat.IsvchEtEpostNull() && etat.vchEtEpost.Trim() != string.Empty)
			{
				consumer.EmailAddress = etat.vchEtEpost;
			}
			else
			{
				consumer.EmailAddress = parentConsumer.EmailAddress;
			}

			// Aspects from parent
			consumer.Vpn = parentConsumer.Vpn;
			consumer.Frontpage = parentConsumer.Frontpage;
			consumer.Url = parentConsumer.Url;
			consumer.IsTest = parentConsumer.IsTest;
		}

		public eDocumentDataSet.ConsumerRow CreateConsumer(MimelioDataSet.tblETATRow etat, eDocumentDataSet ds, Guid parentConsumerID)
		{
			eDocumentDataSet.ConsumerRow consumer = ds.Consumer.NewConsumerRow();
			consumer.ConsumerID = Guid.NewGuid();
			consumer.Comment = "Imported from Mimelio. EtatID = " + etat.intEtatID.ToString();
			// A random GUID string is used as the initial password.
			consumer.Password = Guid.NewGuid().ToString();
			consumer.CreatedOn = DateTime.Now;
			consumer.CreatedByConsumerID = eDocument.Server.Mimelio.Common.ConfigurationSettings.Instance.MimelioConsumerID;
			consumer.ParentConsumerID = parentConsumerID;
			consumer.InstallationTypeCode = (int)Common.enumInstallationType.Simple;
			// Runs last so that new and updated consumers share the same field mapping.
			this.UpdateConsumer(consumer, etat, parentConsumerID);
			return consumer;
		}

	}
}
