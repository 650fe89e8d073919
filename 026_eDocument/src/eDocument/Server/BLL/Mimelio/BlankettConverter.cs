/*
 * Copies a Mimelio blankett row into an eDocument MimelioBlankett row. CreateMimelioBlankett makes
 * a new row with a fresh ID and creation time, then hands it to UpdateBlankett. UpdateBlankett
 * fills in the name, a comment recording the source IDs, and the configured Mimelio consumer ID.
 * The new row comes back detached, so the caller has to add it to the table.
 */
using System;
using eDocument.Server.Model;
using eDocument.Server.Mimelio.Model;
using eDocument.Server.Mimelio.Common;
namespace eDocument.Server.BLL.Mimelio
{
	/// <summary>
	/// Summary description for BlankettConverter.
	/// </summary>
	internal class BlankettConverter
	{
		public void UpdateBlankett(eDocumentDataSet.MimelioBlankettRow mimelioBlankett, MimelioDataSet.tblBLANKETTRow blankett)
		{
			// Name
			if (!blankett.IsvchBLKNavnNull())
			{
				if (!blankett.IsvchBLKNrNull())
				{
					mimelioBlankett.Name = blankett.vchBLKNr;
				}
				else
				{
					mimelioBlankett.Name = " id:" + blankett.intBLKID.ToString();
				}
				// With number "A1", name "Skjema" and ID 7 this gives "A1 (Skjema) (id: 7)". With
				// no number it gives " id:7 (Skjema) (id: 7)", so the ID shows twice.
				mimelioBlankett.Name += " (" + blankett.vchBLKNavn + ") (id: " + blankett.intBLKID.ToString() + ")";
			}
			else
			{
				if(!blankett.IsvchBLKNrNull())
				{
					mimelioBlankett.Name = blankett.vchBLKNr;
				}
				else
				{
					mimelioBlankett.Name = " id:" + blankett.intBLKID.ToString();
				}
			}

			// Comment
			mimelioBlankett.Comment = "Imported from Mimelio. BlankettID = " + blankett.intBLKID.ToString() + ". ";
			// Each optional part is appended only when it is not null, and every part ends in ".
			// ", so the comment keeps a trailing separator.
			if(!blankett.IsintBLKGrpIDNull())
			{
				mimelioBlankett.Comment += "BlankettGruppeID = " + blankett.intBLKGrpID.ToString() + ". ";
			}

			if(!blankett.IsvchVersjonNull())
			{
				mimelioBlankett.Comment += "Versjon = " + blankett.vchVersjon + ". ";
			}
			
			if(!blankett.IsvchStatusNull())
			{
				mimelioBlankett.Comment += "Status = " + blankett.vchStatus + ". ";
			}
			
			// Remaining fields
			mimelioBlankett.ConsumerID = ConfigurationSettings.Instance.MimelioConsumerID;
		}

		/// <summary>
		/// Only the key and CreatedOn are set here, which lets UpdateBlankett refresh an existing
		/// row without touching either.
		/// </summary>
		public eDocumentDataSet.MimelioBlankettRow CreateMimelioBlankett(MimelioDataSet.tblBLANKETTRow blankett, eDocumentDataSet ds)
		{
			eDocumentDataSet.MimelioBlankettRow mimelioBlankett = ds.MimelioBlankett.NewMimelioBlankettRow();
			mimelioBlankett.MimelioBlankettID = Guid.NewGuid();
			mimelioBlankett.CreatedOn = DateTime.Now;
			this.UpdateBlankett(mimelioBlankett, blankett);
			return mimelioBlankett;
		}
	}
}
