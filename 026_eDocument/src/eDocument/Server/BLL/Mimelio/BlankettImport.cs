using System;

using eDocument.Server.Mimelio.BLL;
using eDocument.Server.Mimelio.Model;
using eDocument.Server.Model;

namespace eDocument.Server.BLL.Mimelio
{
	/// <summary>
	/// Summary description for BlankettImport.
	/// </summary>
	class BlankettImport : ImportBase
	{
		public BlankettImport()
		{
			
		}

		#region Variables
		MimelioDataSet dsBlanketter;
		eDocumentDataSet dsMimelioBlanketter;
		eDocumentDataSet dsImportedBlanketter;
		#endregion
		
		/// <summary>
		/// All three sets are loaded before any change is made, and deletions run before updates
		/// and additions. Nothing is written until PersistChanges, so a failure earlier writes
		/// nothing.
		/// </summary>
		public void ImportBlanketter()
		{
			GetAllBlanketter();
			GetAllMimelioBlanketter();
			GetImportedBlanketter();

			RemoveMimelioBlanketterForDeletedBlanketter();
			UpdateAndAddImportedBlanketter();

			PersistChanges();
		}

		private void GetImportedBlanketter()
		{
			ImportedBlankett dbImportedBlanketter = new ImportedBlankett();
			dsImportedBlanketter = dbImportedBlanketter.GetAll();
		}

		private void PersistChanges()
		{
			MimelioBlankett dbMimelioBlanketter = new MimelioBlankett();
			// MimelioBlankett is saved first because new ImportedBlankett rows carry the
			// IDs of newly added MimelioBlankett rows.
			dbMimelioBlanketter.Update(dsMimelioBlanketter);
            
			ImportedBlankett dbImportedBlanketter = new ImportedBlankett();
			dbImportedBlanketter.Update(dsImportedBlanketter);
		}

		/// <summary>
		/// A Blankett that no longer exists in the source has its MimelioBlankett deleted;
		/// its ImportedBlankett row is kept.
		/// </summary>
		private void RemoveMimelioBlanketterForDeletedBlanketter()
		{
			// Delete MimelioBlankett that does not have a match in ImportedBlankett
			foreach (eDocumentDataSet.ImportedBlankettRow importedBlanketterRow in dsImportedBlanketter.ImportedBlankett)
			{
				Blankett dbBlankett = new Blankett();
				MimelioDataSet.tblBLANKETTRow blankettRow = dbBlankett.GetByBlankettID(importedBlanketterRow.BlankettID);
				if (blankettRow == null)
				{
					eDocumentDataSet.MimelioBlankettRow mimelioBlankettRow = dsMimelioBlanketter.MimelioBlankett.FindByMimelioBlankettID(importedBlanketterRow.MimelioBlankettID);
					if (mimelioBlankettRow != null)
					{
						mimelioBlankettRow.Delete();
						deleted++;
					}
				}
			}
		}

		private void UpdateAndAddImportedBlanketter()
		{
			// 1. Update MimelioBlanketter that is matched by ImportedBlankett
			// 2. Add new MimelioBlankett and ImportedBlankett for unmatched Blankett

			ImportedBlankett dbImportedBlankett = new ImportedBlankett();

			BlankettConverter converter = new BlankettConverter();
			eDocumentDataSet.MimelioBlankettRow mimelioBlankettRow = null;
			foreach (MimelioDataSet.tblBLANKETTRow blankettRow in dsBlanketter.tblBLANKETT)
			{
				// This lookup reads the database, not dsImportedBlanketter, so it sees only rows
				// that were saved before this run.
				eDocumentDataSet.ImportedBlankettRow importedBlankettRow = dbImportedBlankett.GetByBlankettID(blankettRow.intBLKID);
				if (importedBlankettRow != null)
				{
					// Update MimelioBlankett
					mimelioBlankettRow = dsMimelioBlanketter.MimelioBlankett.FindByMimelioBlankettID(importedBlankettRow.MimelioBlankettID);
					converter.UpdateBlankett(mimelioBlankettRow,blankettRow);
					updated++;
				}
				else
				{
					// Add new DokumpentabenkBlankett and matching ImportedBlankett
					mimelioBlankettRow = converter.CreateMimelioBlankett(blankettRow,dsMimelioBlanketter);
					
					dsMimelioBlanketter.MimelioBlankett.AddMimelioBlankettRow(mimelioBlankettRow);
					
					importedBlankettRow = dsImportedBlanketter.ImportedBlankett.NewImportedBlankettRow();
					importedBlankettRow.ImportedBlankettID = Guid.NewGuid();
					importedBlankettRow.BlankettID = blankettRow.intBLKID;
					importedBlankettRow.MimelioBlankettID = mimelioBlankettRow.MimelioBlankettID;
					// The import time is recorded in local time.
					importedBlankettRow.ImportedOn = DateTime.Now;
					dsImportedBlanketter.ImportedBlankett.AddImportedBlankettRow(importedBlankettRow);
					created++;
				}
			}
		}

		private void GetAllBlanketter()
		{
			Blankett dbBlankett = new Blankett();
			dsBlanketter = dbBlankett.GetAll();
		}

		private void GetAllMimelioBlanketter()
		{
			MimelioBlankett dbBlankett = new MimelioBlankett();
			dsMimelioBlanketter = dbBlankett.GetAll();
		}
	}
}
