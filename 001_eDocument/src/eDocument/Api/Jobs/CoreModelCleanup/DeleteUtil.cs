/*
 * Deletes one instance's core model and attachment files together with its row or deleted flag,
 * keeping the files recoverable until the database step succeeds. DeleteUtil.Delete builds a
 * DeletionContext, which creates a per-instance temp folder and moves the files into it;
 * UpdateOrDeleteRow then changes and saves the row. If either step throws, RestoreFiles moves the
 * files back and the exception is rethrown; only after the save does PermanentlyDeleteFiles remove
 * the temp folder. In a dry run no file moves and nothing is saved, yet the temp folder is still
 * created and removed.
 */
using System;
using System.IO;
using System.Linq;

using Common.Logging;

using eDocument.Core;
using eDocument.Model;
using eDocument.Server.Common;


namespace eDocument.Api.Jobs.CoreModelCleanup
{
    /// <summary>
    /// Delete utility that removes instances and attached files
    /// </summary>
    sealed class DeleteUtil
    {
        static private readonly ILog Log = LogManager.GetLogger(typeof(DeleteUtil));

        /// <summary>
        /// Delete row and files for instance.
        /// </summary>
        public static void Delete(PriroroContext db, Instance instance, bool deleteRow, bool dryRun)
        {
            // Built outside the try blocks: if the temp folder already exists it throws before any
            // file has moved, so there is nothing to restore.
            var context = new DeletionContext(instance, dryRun);
            try
            {
                context.DeleteCoreModelFile();
                context.DeleteAttachmentFiles();
            }
            catch
            {
                // Restores whatever moved before the failure; a model that never moved is skipped.
                context.RestoreFiles();
                throw;
            }

            try
            {
                UpdateOrDeleteRow(db, instance, deleteRow, dryRun);
            }
            catch
            {
                context.RestoreFiles();
                throw;
            }

            // Runs only after the row change was saved, so files become unrecoverable only once
            // the database agrees.
            context.PermanentlyDeleteFiles();
        }

        /// <summary>
        /// deleteRow picks one outcome: false keeps the row and marks its core model deleted, true
        /// removes the row with its tasks. Either change reaches the database only through the
        /// single SaveChanges below, and only when dryRun is false; instance must be tracked by db
        /// for that save to include it.
        /// </summary>
        static void UpdateOrDeleteRow(PriroroContext db, Instance instance, bool deleteRow, bool dryRun)
        {
            if (!deleteRow)
            {
                if (dryRun == false)
                {
                    Log.Debug(string.Format("{0} - instanceRow, setting IsCoreModelDeleted and CoreModelDeletedOn", instance.RefId));
                    instance.IsCoreModelDeleted = true;
                    instance.CoreModelDeletedOn = DateTime.Now;
                    // Clears any earlier reason written by SetNotDeletedReason.
                    instance.NotDeletedReasonCode = null;
                    instance.NotDeletedReasonInfo = null;
                }
                else
                {
                    Log.Debug(string.Format("{0} - dryRun - NOT setting instanceRow IsCoreModelDeleted nor CoreModelDeletedOn", instance.RefId));
                }
            }

            if (deleteRow)
            {
                if (dryRun == false)
                {
                    Log.Debug(string.Format("{0} - marking instance-row for deletion.", instance.RefId));
                    // Tasks are matched by RootInstanceId; the query is deferred, so Any and
                    // RemoveRange each run it against the database.
                    var taskQuery = db.InstanceTasks.Where(t => t.RootInstanceId == instance.Id);
                    db.Instances.Remove(instance);
                    if (taskQuery.Any()) db.InstanceTasks.RemoveRange(taskQuery);
                }
                else
                {
                    Log.Debug(string.Format("{0} - dryRun - NOT marking instance-row for deletion.", instance.RefId));
                }
            }

            if (dryRun == false)
            {
                Log.Debug(string.Format("{0} - Persisting db changes.", instance.RefId));
                db.SaveChanges();
            }
            else
            {
                Log.Warn(string.Format("{0} - DryRun == true, NOT persisting db changes.", instance.RefId));
            }
        }

        /// <summary>
        /// Set Not deleted reasons
        /// </summary>
        /// <param name="notDeletedReasonCode">Reason code as described in <see cref="DeleteInstancesJob.NotDeletedReason"/></param>
        /// <param name="notDeletedReasonInfo">Info</param>
        public static void SetNotDeletedReason(DeleteInstancesJob.NotDeletedReason notDeletedReasonCode, string notDeletedReasonInfo, PriroroContext db, Instance instance)
        {
            instance.NotDeletedReasonCode = (int) notDeletedReasonCode;
            instance.NotDeletedReasonInfo = notDeletedReasonInfo;
            // Saves at once, which also commits any other pending changes in db.
            db.SaveChanges();
        }
    }

    /// <summary>
    /// Holds the temp-folder paths for one instance so a later restore or permanent delete can find
    /// what was moved; DeleteUtil.Delete creates one per call.
    /// </summary>
    public class DeletionContext
    {
        static readonly ILog Log = LogManager.GetLogger<DeletionContext>();
        private readonly Instance _instance;
        private readonly bool _dryRun;
        /// <summary>
        /// Static, so the attachment folder is read once per process.
        /// </summary>
        static readonly string AttachmentsPath = ConfigurationSettings.Instance.AttacmentRepositoryFolder;
        private string _deleteFolderPath;
        /// <summary>
        /// This and _originalCoreModelPath stay null until DeleteCoreModelFile runs;
        /// RestoreCoreModel relies on that.
        /// </summary>
        private string _deletedCoreModelPath;
        private string _originalCoreModelPath;

        public DeletionContext(Instance instance, bool dryRun)
        {
            if (instance == null) throw new ArgumentNullException("instance");
            if (instance.Id == Guid.Empty) throw new ArgumentException("instance.id cannot be Guid.Empty.", "instance");
            _instance = instance;
            _dryRun = dryRun;
            // Example: for instance id G the temp folder is the CoreModelFolder value followed by
            // \delete_G. A folder left from an earlier run blocks this instance; it is created
            // even in a dry run.
            _deleteFolderPath = string.Format(@"{0}\delete_{1}", ConfigurationSettings.Instance.CoreModelFolder, _instance.Id);
            if (Directory.Exists(_deleteFolderPath)) throw new Exception(string.Format("Temp folder already exists: {0}", _deleteFolderPath));
            Directory.CreateDirectory(_deleteFolderPath);
        }

        /// <summary>
        /// Delete core model file for instance.
        /// </summary>
        public void DeleteCoreModelFile()
        {
            // The folder value is joined to the id with no separator added, unlike the temp path
            // below, where a backslash is inserted.
            _originalCoreModelPath = ConfigurationSettings.Instance.CoreModelFolder + _instance.Id;
            _deletedCoreModelPath = string.Format("{0}\\{1}", _deleteFolderPath, _instance.Id);
            // A missing model only logs, so an instance without one can still be cleaned.
            if (File.Exists(_originalCoreModelPath))
            {
                if (_dryRun == false)
                {
                    File.Move(_originalCoreModelPath, _deletedCoreModelPath);
                    Log.Debug(string.Format("{0} - move CoreModel to temp folder", _instance.RefId));
                }
                else Log.Debug(string.Format("{0} - dry run - not moving CoreModel", _instance.RefId));
            }
            else
            {
                Log.Debug(string.Format("{0} - CoreModel not found.", _instance.RefId));
            }
        }

        /// <summary>
        /// Delete all attachments for specified instance.
        /// </summary>
        public void DeleteAttachmentFiles()
        {
            // Matches files named with the id and an underscore, e.g. G_name; GetFiles throws if
            // the attachment folder is missing, which Delete turns into a restore.
            var filter = _instance.Id + "_*";
            var attachments = Directory.GetFiles(AttachmentsPath, filter);
            if (attachments.Length > 0)
            {
                Log.Debug(string.Format("{0} - found {1} attachments.", _instance.RefId, attachments.Length));
                foreach (var filePath in attachments)
                {
                    if (_dryRun == false)
                    {
                        Log.Debug(string.Format("{0} - moving attachment '{1}' to temp folder.", _instance.RefId, filePath));
                        var fileInfo = new FileInfo(filePath);
                        var @from = filePath;
                        // Keeps the file name so RestoreAttachments finds it with the same
                        // pattern.
                        var to = string.Format(@"{0}\{1}", _deleteFolderPath, fileInfo.Name);
                        File.Move(@from, to);
                    }
                    else
                    {
                        Log.Debug(string.Format("{0} - dryRun, NOT moving attachment '{1}'.", _instance.RefId, filePath));
                    }
                }
            }
            else
            {
                Log.Debug(string.Format("{0} - no attachments.", _instance.RefId));
            }
        }

        /// <summary>
        /// In a dry run nothing moved, so it returns without restoring or removing the temp folder.
        /// Otherwise the model goes back first, then attachments, and the folder is deleted
        /// non-recursively, which throws if any file remains.
        /// </summary>
        public void RestoreFiles()
        {
            if (_dryRun == false) Log.Debug(string.Format("{0} - restoring files.", _instance.RefId));
            else
            {
                Log.Debug(string.Format("{0} - dryRun, NOT restoring files.", _instance.RefId));
                return;
            }
            RestoreCoreModel();
            RestoreAttachments();
            Directory.Delete(_deleteFolderPath, false);
        }

        private void RestoreAttachments()
        {
            var filter = _instance.Id + "_*";
            // The id_* pattern skips the moved core model, whose name is just the id, so only
            // attachments return to AttachmentsPath.
            var attachments = Directory.GetFiles(_deleteFolderPath, filter);
            if (attachments.Length > 0)
            {
                Log.Debug(string.Format("{0} - found {1} attachments to restore.", _instance.RefId,
                    attachments.Length));
                foreach (var filePath in attachments)
                {
                    Log.Debug(string.Format("{0} - restoring attachment '{1}' from temp folder.", _instance.RefId,
                        filePath));
                    var fileInfo = new FileInfo(filePath);
                    var @from = filePath;
                    var to = string.Format(@"{0}\{1}", AttachmentsPath, fileInfo.Name);
                    File.Move(@from, to);
                }
            }
            else
            {
                Log.Debug(string.Format("{0} - no attachments to restore.", _instance.RefId));
            }
        }

        private void RestoreCoreModel()
        {
            // Unset path means DeleteCoreModelFile never ran; a set path with no file means the
            // model was absent, or this was a dry run.
            if (string.IsNullOrWhiteSpace(_originalCoreModelPath) == false)
            {
                if (File.Exists(_deletedCoreModelPath))
                {
                    File.Move(_deletedCoreModelPath, _originalCoreModelPath);
                }
                else
                {
                    Log.Debug(string.Format("{0} - not moving model, no file @ _deletedCoreModelPath.", _instance.RefId));
                }
            }
            else
            {
                Log.Debug(string.Format("{0} - not moving model, _originalCoreModelPath was not set.", _instance.RefId));
            }
        }

        /// <summary>
        /// Recursive delete removes the folder with every moved file; in a dry run the folder is
        /// empty.
        /// </summary>
        public void PermanentlyDeleteFiles()
        {
            Log.Debug(string.Format("{0} - deleting the temp folder.", _instance.RefId));
            Directory.Delete(_deleteFolderPath, true);
        }
    }
}
