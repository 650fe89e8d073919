/*
 * Keeps eDocument consumers in step with the Etat rows in Mimelio, driven by ImportEtater. The
 * three Get methods load the Mimelio Etater, all consumers and the existing ImportedEtat mappings
 * into fields. The remove and update steps then edit those in-memory datasets, and PersistChanges
 * writes the consumer and mapping datasets back. The loads must come first because every later
 * step reads the fields they fill. The created, updated and deleted counters and the warnings text
 * come from ImportBase and build up across the run.
 */
#region Using Directives

using System;
using System.Linq;
using Dokument = eDocument.Server.Mimelio.Model.MimelioDataSet;
using Priroro = eDocument.Server.Model.eDocumentDataSet;

#endregion

namespace eDocument.Server.BLL.Mimelio
{
  /// <summary>
  /// Mirrors each Etat from Mimelio as a consumer placed under the consumer of its imported
  /// Kommune, and keeps the ImportedEtat mapping from EtatID to ConsumerID.
  /// </summary>
  class EtatImport : ImportBase
  {
    #region Private members...

    private Dokument dsMimelioEtater;
    private Priroro dsEDocumentConsumers;
    private Priroro dsImportedEtater;

    #endregion

    #region Public methods...

    public void ImportEtater()
    {
      GetAllEtater();
      GetAllConsumers();
      GetImportedEtater();
      // Removal runs before adding, so it checks only the mapping rows loaded from storage and
      // never the rows added later in this run.
      RemoveConsumersForDeletedEtater();
      UpdateAndAddImportedEtater();
      PersistChanges();
    }

    #endregion

    #region Private methods...

    private void GetImportedEtater()
    {
      var importedEtat = new Server.BLL.Mimelio.ImportedEtat();
      dsImportedEtater = importedEtat.GetAll();
    }

    private void GetAllEtater()
    {
      var etat = new eDocument.Server.Mimelio.BLL.Etat();
      dsMimelioEtater = etat.GetAll();
    }

    private void GetAllConsumers()
    {
      var consumer = new eDocument.Server.BLL.Mimelio.Consumer();
      dsEDocumentConsumers = consumer.GetAll();
    }

    private void UpdateAndAddImportedEtater()
    {
      var importedEtat = new Server.BLL.Mimelio.ImportedEtat();
      var converter = new EtatConverter();
      Priroro.ConsumerRow consumerRow = null;

      foreach (Dokument.tblETATRow etatRow in dsMimelioEtater.tblETAT)
      {
        // Guid.Empty means no ImportedKommune row exists for this Etat's vchKomID, so there is no
        // parent consumer to place it under.
        Guid parentConsumerID = GetParentConsumerID(etatRow);

        if (parentConsumerID != Guid.Empty)
        {
          var importedEtatRow = importedEtat.GetByEtatID(etatRow.intEtatID);

          if (importedEtatRow != null)
          {
            //Etat has already been imported. Update consumer.

            consumerRow = dsEDocumentConsumers.Consumer.FindByConsumerID(importedEtatRow.ConsumerID);
            converter.UpdateConsumer(consumerRow, etatRow, parentConsumerID);
            updated++;
          }
          else
          {
            //New Etat. Add.

            consumerRow = converter.CreateConsumer(etatRow, dsEDocumentConsumers, parentConsumerID);
            dsEDocumentConsumers.Consumer.AddConsumerRow(consumerRow);

            // The mapping row links the Mimelio intEtatID to the new ConsumerID, so later lookups
            // by EtatID take the update branch instead of creating a second consumer.
            importedEtatRow = dsImportedEtater.ImportedEtat.NewImportedEtatRow();
            importedEtatRow.ImportedEtatID = Guid.NewGuid();
            importedEtatRow.EtatID = etatRow.intEtatID;
            importedEtatRow.ConsumerID = consumerRow.ConsumerID;
            importedEtatRow.ImportedOn = DateTime.Now;
            dsImportedEtater.ImportedEtat.AddImportedEtatRow(importedEtatRow);

            created++;
          }
        }
        else
        {
          // An Etat without a mapped Kommune is skipped and the loop goes on; the message names
          // it, using [NoName] when vchEtNavn is null, and gives the vchKomID that had no mapping.
          warnings.Append
            (
              "Failed to import Etat " + (etatRow.IsvchEtNavnNull() ? "[NoName]" : etatRow.vchEtNavn) +
              " (EtatID = " + etatRow.intEtatID + "). The KommuneID for the Etat did not exist: " + etatRow.vchKomID
            );
        }
      }
    }

    /// <summary>
    /// The result is the ConsumerID from the ImportedKommune mapping for the Etat's vchKomID, or
    /// Guid.Empty when there is none. ImportManager runs KommuneImport first, so Kommuner added in
    /// that stage already have mappings here.
    /// </summary>
    private Guid GetParentConsumerID(Dokument.tblETATRow etat)
    {
      var parentConsumerID = Guid.Empty;
      var importedKommune = new Server.BLL.Mimelio.ImportedKommune();
      var importedKommuneRow = importedKommune.GetByKommuneID(etat.vchKomID);

      if (importedKommuneRow != null)
      {
        parentConsumerID = importedKommuneRow.ConsumerID;
      }
      return parentConsumerID;
    }

    private void RemoveConsumersForDeletedEtater()
    {
      // Each mapped Etat is checked against Mimelio with one query at a time. When the Etat is
      // gone, its consumer is deleted only if it is still in the loaded set, and the mapping row
      // is left in place.
      foreach (Priroro.ImportedEtatRow importedEtatRow in dsImportedEtater.ImportedEtat)
      {
        var etat = new eDocument.Server.Mimelio.BLL.Etat();
        var etatRow = etat.GetByEtatID(importedEtatRow.EtatID);

        if (etatRow == null)
        {
          //Etat has been deleted from the import source (Mimelio). Delete the corresponding consumer.

          var consumerRow = dsEDocumentConsumers.Consumer.FindByConsumerID(importedEtatRow.ConsumerID);
          if (consumerRow != null)
          {
            consumerRow.Delete();
            deleted++;
          }
        }
      }
    }

    private void PersistChanges()
    {
      // Consumers are written before the mapping rows, so the ConsumerIDs that new mappings point
      // to are already stored.
      var consumer = new eDocument.Server.BLL.Mimelio.Consumer();
      consumer.Update(dsEDocumentConsumers);
      var importedEtat = new Server.BLL.Mimelio.ImportedEtat();
      importedEtat.Update(dsImportedEtater);
    }

    #endregion
  }
}
