/*
 * Maps a Mimelio tblKOMMUNE row onto an eDocument Consumer row. CreateConsumer builds a new row
 * with fresh IDs and audit fields, then calls UpdateConsumer to copy the kommune's data, so new
 * and existing consumers share one mapping.
 */
using System;
using eDocument.Server.Mimelio.Model;
using eDocument.Server.Model;
using eDocument.Server.Mimelio.Common;
using eDocument.Server.Mimelio.BLL;

namespace eDocument.Server.BLL.Mimelio
{
	internal class KommuneConverter
	{
		/// <summary>
		/// Overwrites every mapped field on the consumer. A null string column becomes an empty
		/// string and a null test flag becomes false, so this method leaves none of these columns
		/// DBNull.
		/// </summary>
		public void UpdateConsumer( eDocumentDataSet.ConsumerRow consumer
			, MimelioDataSet.tblKOMMUNERow kommune )
		{
			// The kommune ID becomes the consumer's username and is read without a null check,
			// unlike the other columns.
			consumer.Username = kommune.vchKomID;
			
			if ( !kommune.IsvchKomNavnNull() )
			{
				consumer.Name = kommune.vchKomNavn;
			}
			else
			{
				consumer.Name = "";
			}
			if ( !kommune.IsvchKomAdr1Null() )
			{
				consumer.Address1 = kommune.vchKomAdr1;
			}
			else
			{
				consumer.Address1 = "";
			}
			if ( !kommune.IsvchKomAdr2Null() )
			{
				consumer.Address2 = kommune.vchKomAdr2;
			}
			else
			{
				consumer.Address2 = "";
			}
			if ( !kommune.IsvchKomPostNrNull() )
			{
				consumer.Zip = kommune.vchKomPostNr;
			}
			else
			{
				consumer.Zip = "";
			}
			if ( !kommune.IsvchPostStedNull() )
			{
				consumer.City = kommune.vchPostSted;
			}
			else
			{
				consumer.City = "";
			}
			if ( !kommune.IsvchKomTlfNull() )
			{
				consumer.Telephone = kommune.vchKomTlf;
			}
			else
			{
				consumer.Telephone = "";
			}
			if ( !kommune.IsvchKomFaksNull() )
			{
				consumer.Telefax = kommune.vchKomFaks;
			}
			else
			{
				consumer.Telefax = "";
			}
			if ( !kommune.IsvchKomEpostNull() )
			{
				consumer.EmailAddress = kommune.vchKomEpost;
			}
			else
			{
				consumer.EmailAddress = "";
			}
			if ( !kommune.IsvchKomVpnNull() )
			{
				consumer.Vpn = kommune.vchKomVpn;
			}
			else
			{
				consumer.Vpn = "";
			}
			if ( !kommune.IsvchBannerNull() )
			{
				consumer.Frontpage = kommune.vchBanner;
			}
			else
			{
				consumer.Frontpage = "";
			}
			if ( !kommune.IsvchKomURLNull() )
			{
				consumer.Url = kommune.vchKomURL;
			}
			else
			{
				consumer.Url = "";
			}
			if ( !kommune.IsbitisTestKomNull() )
			{
				consumer.IsTest = kommune.bitisTestKom;
			}
			else
			{
				consumer.IsTest = false;
			}
		}

		/// <summary>
		/// The row comes from ds.Consumer.NewConsumerRow and is not added to the table here, so the
		/// caller must add it. Its password is a random GUID string, and its creator is the
		/// configured Mimelio consumer.
		/// </summary>
		public eDocumentDataSet.ConsumerRow CreateConsumer( MimelioDataSet.tblKOMMUNERow kommune
			, eDocumentDataSet ds, Guid parentConsumer )
		{
			eDocumentDataSet.ConsumerRow consumer = ds.Consumer.NewConsumerRow();
			consumer.ConsumerID = Guid.NewGuid();
			consumer.Comment = "Imported from Mimelio. KommuneID = " + kommune.vchKomID;
			consumer.Password = Guid.NewGuid().ToString();
			consumer.CreatedOn = DateTime.Now;
			consumer.CreatedByConsumerID = ConfigurationSettings.Instance.MimelioConsumerID;
			consumer.InstallationTypeCode = (int)eDocumentBLL.InstallationTypeCode.AllFunctionsAndAdmin;
			
			UpdateConsumer( consumer, kommune );
			return consumer;
		}
	}
}
