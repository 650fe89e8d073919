/*
 * Runs the full Mimelio import as three stages in a fixed order (Kommuner, Etater, then
 * Blanketter) and logs one report for the run. The order is needed because EtatImport finds each
 * Etat's parent consumer through the ImportedKommune mappings that KommuneImport writes. All
 * stages share one try block. An exception in any stage skips the later stages and the success
 * report, and the exception is logged as an error instead.
 */
#region Using Directives

using System;
using eDocument.Server.BLL.Mimelio;

#endregion

namespace eDocument.Server.BLL.Mimelio
{
  class ImportManager
  {
    #region Fields ...

    #region Private members...

    /// <summary>
    /// Entries go to the logger named for the ZipCodeService type, not for this class.
    /// </summary>
    private static readonly global::Common.Logging.ILog log =
      global::Common.Logging.LogManager.GetLogger(typeof(ZipCodeService));

    private readonly KommuneImport kommuneImport;
    private readonly EtatImport etatImport;
    private readonly BlankettImport blankettImport;

    #endregion

    #region Member variables...

    DateTime startedOn;
    /// <summary>
    /// Set only after all three stages finish, so it is reported only by LogSuccess.
    /// </summary>
    DateTime endedOn;
    /// <summary>
    /// Stays false unless Import(Boolean) sets it, and keeps its last value. A later plain Import()
    /// call on the same instance therefore reports the earlier scheduling flag.
    /// </summary>
    Boolean isScheduled;

    #endregion

    #endregion Fields ...

    #region Constructors ...

    public ImportManager()
    {
      kommuneImport = new KommuneImport();
      etatImport = new EtatImport();
      blankettImport = new BlankettImport();
    }

    #endregion

    #region Methods ...

    #region Public methods...

    public void Import(Boolean isScheduled)
    {
      this.isScheduled = isScheduled;
      Import();
    }

    public void Import()
    {
      try
      {
        startedOn = DateTime.Now;
        kommuneImport.ImportKommuner();
        etatImport.ImportEtater();
        blankettImport.ImportBlanketter();
        endedOn = DateTime.Now;
        LogSuccess();
      }
      catch (Exception ex)
      {
        LogError(ex);
      }
    }

    #endregion

    #region Helpers...

    private void LogSuccess()
    {
      // The report is a single string with <br> between lines. Each stage adds its created,
      // updated and deleted counts and its warnings text, which prints as empty when Warnings is
      // null.
      log.Info("eDocument Server completed importing data from Mimelio." +
                      (isScheduled ? " The import was scheduled." : "The import was initiated by the Administrator.") +
                      " Import started " + startedOn.ToString() +
                      ". Import ended " + endedOn.ToString() +
                      "<br>KommuneImport report:" +
                      "<br>Imported " + kommuneImport.Created.ToString() + " kommuner." +
                      "<br>Updated " + kommuneImport.Updated.ToString() + " kommuner." +
                      "<br>Deleted " + kommuneImport.Deleted.ToString() + " kommuner." +
                      "<br>Warnings:" +
                      "<br>" + kommuneImport.Warnings?.ToString() +
                      "<br><br>EtatImport report:" +
                      "<br>Imported " + etatImport.Created.ToString() + " etater." +
                      "<br>Updated " + etatImport.Updated.ToString() + " etater." +
                      "<br>Deleted " + etatImport.Deleted.ToString() + " etater." +
                      "<br>Warnings:" +
                      "<br>" + etatImport.Warnings?.ToString() +
                      "<br><br>BlankettImport report:" +
                      "<br>Imported " + blankettImport.Created.ToString() + " blanketter." +
                      "<br>Updated " + blankettImport.Updated.ToString() + " blanketter." +
                      "<br>Deleted " + blankettImport.Deleted.ToString() + " blanketter." +
                      "<br>Warnings:" +
                      "<br>" + blankettImport.Warnings?.ToString()
                    );
    }

    private void LogError(Exception ex)
    {
      // The message holds the exception message and the exception itself but no stage counts, so
      // work done by stages that finished before the failure is not reported.
      log.Error("eDocument Server failed to import data from Mimelio. " +
                      (isScheduled ? " The import was scheduled." : "The import was initiated by the Administrator.") +
                      ex.Message, ex);
    }

    #endregion

    #endregion Methods ...
  }
}
