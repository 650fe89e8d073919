/*
 * Deletes stored attachment files from the configured attachment folder. It can remove one
 * attachment's file, every file named after an attachment plus "_", or every file of a whole
 * instance. The instance method finds files through the base repository's GetSaveDirectory,
 * GetFileName and GetSavePath. The static overload builds its pattern from the instance id alone
 * and reads the folder straight from configuration.
 */
using System;
using Common.Logging;
using eDocument.Server.Common;
using System.IO;

namespace eDocument.Server.BLL.AbstractionLayer
{
	public sealed class AttachmentRepository : Core.Model.FileSystemAttachmentRepository
	{
		static readonly ILog Log = LogManager.GetLogger(typeof(AttachmentRepository).FullName);

		/// <summary>
		/// Every instance is rooted at the configured attachment repository folder.
		/// </summary>
		public AttachmentRepository()
			: base(ConfigurationSettings.Instance.AttacmentRepositoryFolder)
		{ }

        /// <summary>
        /// For deletion of attachments
        /// </summary>
        /// <param name="eDocumentInstanceID"></param>
        /// <param name="attachmentId"></param>
        /// <param name="isMultiFile">
        /// true deletes every file named as the attachment followed by "_";
        /// otherwise only the file at the attachment's save path is deleted.
        /// </param>
        /// <returns>true, if deleted==true; otherwise false.</returns>
        public bool DeleteBase64(Guid eDocumentInstanceID, string attachmentId, bool isMultiFile)
        {
            if (isMultiFile)
            {
                string savedir = GetSaveDirectory();
                string searchpattern = GetFileName(eDocumentInstanceID, attachmentId) + "_*";
                // Only the top directory is searched: for an attachment file name "abc" the
                // pattern "abc_*" matches "abc_1" and "abc_2" but not "abc" itself.
                string[] files = Directory.GetFiles(savedir, searchpattern, SearchOption.TopDirectoryOnly);
                if(files == null || files.Length == 0)
                {
                    return false;
                }
                // Every matching file is attempted even after one fails. Only the last caught
                // exception is rethrown after the loop, so true means every match was deleted.
                Exception ex = null;
                foreach (var f in files)
                {
                    try
                    {
                        File.Delete(f);
                        Log.DebugFormat("Deleted: {0}", f);
                    }
                    catch (Exception e)
                    {
                        ex = e;
                    }
                }
                if (ex != null) throw ex;
                return true;
            }
            else
            {
                
                string path = GetSavePath(eDocumentInstanceID, attachmentId);
                if (File.Exists(path))
                {
                    File.Delete(path);
                    Log.DebugFormat("Deleted: {0}", path);
                    return true;
                }
                Log.DebugFormat("NOT deleted - didn't exist: {0}", path);
                return false;
            }
        }

        public static int DeleteBase64(Guid eDocumentInstanceID)
        {
            // Matches every file whose name starts with the instance id and "_" and returns how
            // many were deleted, so zero when none match. An exception from File.Delete stops the
            // loop and propagates.
            string searchPattern = eDocumentInstanceID.ToString() + "_*";
            string[] files = Directory.GetFiles(ConfigurationSettings.Instance.AttacmentRepositoryFolder, searchPattern);
            int deleted = 0;
            if (files != null && files.Length > 0)
            {
                for (int i = 0; i < files.Length; i++)
                {
                    File.Delete(files[i]);
                    Log.DebugFormat("Deleted (via instance): {0}", files[i]);
                    deleted++;
                }
            }
            return deleted;
        }
    }
}
