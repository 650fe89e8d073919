/*
 * Keeps eDocument consumers in step with the Kommune rows in Mimelio, driven by ImportKommuner. It
 * loads the Mimelio Kommuner, all consumers and both the ImportedKommune and ImportedEtat mappings
 * into fields. It then deletes entries for Kommuner gone from Mimelio, updates or adds the rest,
 * and saves all three datasets. Removing a Kommune also removes the consumers and mappings of its
 * Etater, which is why the Etat mappings are loaded and saved here too. The counters and warnings
 * come from ImportBase.
 */
#region Using Directives

using System;
using System.Linq;
using eDocument.Server.Mimelio.Common;
using Dokument = eDocument.Server.Mimelio.Model.MimelioDataSet;
using Priroro = eDocument.Server.Model.eDocumentDataSet;

#endregion

namespace eDocument.Server.BLL.Mimelio
{
  /// <summary>
  /// Mirrors each Kommune from Mimelio as a consumer under the configured Mimelio
  /// consumer, and keeps the ImportedKommune mapping.
  /// </summary>
  class KommuneImport : ImportBase
  {
    #region Private members...

    private Dokument dsMimelioKommuner;
    private Priroro dsEDocumentConsumers;
    private Priroro dsImportedKommuner;
    /// <summary>
    /// Holds the Etat mappings so that deletions made while removing a Kommune are tracked and
    /// saved in this run.
    /// </summary>
    private Priroro dsImportedEtater;

    #endregion

    #region Public methods...

    public void ImportKommuner()
    {
      GetAllKommuner();
      GetAllConsumers();
      GetImportedKommuner();
      // Removal runs before adding, so only mappings loaded from storage are checked against
      // Mimelio.
      RemoveConsumersForDeletedKommuner();
      UpdateAndAddImportedKommuner();
      PersistChanges();
    }

    #endregion

    #region Private methods...

    private void GetImportedKommuner()
    {
      var importedKommune = new Server.BLL.Mimelio.ImportedKommune();
      dsImportedKommuner = importedKommune.GetAll();
      var importedEtat = new Server.BLL.Mimelio.ImportedEtat();
      dsImportedEtater = importedEtat.GetAll();
    }

    private void PersistChanges()
    {
      // Consumers are saved first, then the Kommune mappings, then the Etat mappings.
      var consumer = new eDocument.Server.BLL.Mimelio.Consumer();
      consumer.Update(dsEDocumentConsumers);
      var importedKommune = new Server.BLL.Mimelio.ImportedKommune();
      importedKommune.Update(dsImportedKommuner);
      var importedEtat = new Server.BLL.Mimelio.ImportedEtat();
      importedEtat.Update(dsImportedEtater);
    }

    private void RemoveConsumersForDeletedKommuner()
    {
      foreach (Priroro.ImportedKommuneRow importedKommuneRow in dsImportedKommuner.ImportedKommune)
      {
        var kommune = new eDocument.Server.Mimelio.BLL.Kommune();
        var kommuneRow = kommune.GetByKommuneID(importedKommuneRow.KommuneID);

        if (kommuneRow == null)
        {
          //Kommune has been deleted from the import source (Mimelio).
          //Delete the corresponding consumer.

          RemoveEtaterForImportedKommune(importedKommuneRow);
          // A missing consumer is tolerated here; the mapping row is deleted either way.
          dsEDocumentConsumers.Consumer.FindByConsumerID(importedKommuneRow.ConsumerID)?.Delete();
          // Delete only marks a loaded row as Deleted, and the row stays in the table until the
          // Update in PersistChanges, so deleting inside this foreach does not change the
          // collection being enumerated.
          importedKommuneRow.Delete();
          deleted++;
        }
      }
    }

    private void RemoveEtaterForImportedKommune(Priroro.ImportedKommuneRow importedKommune)
    {
      var importedEtat = new Server.BLL.Mimelio.ImportedEtat();
      var etat = new eDocument.Server.Mimelio.BLL.Etat();
      // The Etater are fetched from Mimelio by the removed KommuneID, and each one's mapping is
      // then looked up through ImportedEtat.
      Dokument etaterForKommune = etat.GetByKommuneID(importedKommune.KommuneID);

      foreach (Dokument.tblETATRow etatRow in etaterForKommune.tblETAT)
      {
        Priroro.ImportedEtatRow importedEtatRow = importedEtat.GetByEtatID(etatRow.intEtatID);

        if (importedEtatRow != null)
        {
          dsEDocumentConsumers.Consumer.FindByConsumerID(importedEtatRow.ConsumerID).Delete(); 
          // The row is found again in the loaded dsImportedEtater by its ImportedEtatID, so the
          // deletion is tracked in the dataset that PersistChanges saves.
          dsImportedEtater.ImportedEtat.FindByImportedEtatID(importedEtatRow.ImportedEtatID).Delete();
        }
      }
    }

    private void UpdateAndAddImportedKommuner()
    {
      var importedKommune = new Server.BLL.Mimelio.ImportedKommune();
      var converter = new KommuneConverter();
      Priroro.ConsumerRow consumerRow = null;

      foreach (Dokument.tblKOMMUNERow kommuneRow in dsMimelioKommuner.tblKOMMUNE)
      {
        // Existing mappings are matched by the Mimelio vchKomID string.
        Priroro.ImportedKommuneRow importedKommuneRow = importedKommune.GetByKommuneID(kommuneRow.vchKomID);

        if (importedKommuneRow != null)
        {
          //Kommune has already been imported. Update consumer.

          consumerRow = dsEDocumentConsumers.Consumer.FindByConsumerID(importedKommuneRow.ConsumerID);
          converter.UpdateConsumer(consumerRow, kommuneRow);
          updated++;
        }
        else
        {
          //New Kommune. Add.

          consumerRow = converter.CreateConsumer(kommuneRow, dsEDocumentConsumers, ConfigurationSettings.Instance.MimelioConsumerID);
          dsEDocumentConsumers.Consumer.AddConsumerRow(consumerRow);

          importedKommuneRow = dsImportedKommuner.ImportedKommune.NewImportedKommuneRow();
          importedKommuneRow.ImportedKommuneID = Guid.NewGuid();
          importedKommuneRow.KommuneID = kommuneRow.vchKomID;
          // The mapping stores the new ConsumerID, which GetParentConsumerID in EtatImport returns
          // for Etater of this Kommune.
          importedKommuneRow.ConsumerID = consumerRow.ConsumerID;
          importedKommuneRow.ImportedOn = DateTime.Now;
          dsImportedKommuner.ImportedKommune.AddImportedKommuneRow(importedKommuneRow);

          created++;
        }
      }
    }

    private void GetAllKommuner()
    {
      var kommune = new eDocument.Server.Mimelio.BLL.Kommune();
      dsMimelioKommuner = kommune.GetAll();
    }

    private void GetAllConsumers()
    {
      var consumer = new eDocument.Server.BLL.Mimelio.Consumer();
      dsEDocumentConsumers = consumer.GetAll();
    }

    #endregion
  }
}
