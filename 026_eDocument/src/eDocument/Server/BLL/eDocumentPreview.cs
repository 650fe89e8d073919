/*
 * Stores preview rows through DAL.eDocumentPreview and keeps each preview's binary as a .priroro
 * file in the configured preview folder. Update is the write path for rows: it hooks row inserting
 * to write files and row deleting to collect ids, then removes files afterwards for the deletes
 * that went through. GetBinary reads a file back by preview id. DeletevlaRenPreview marks rows for
 * removal and routes them through Update, so rows and files are removed together.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using eDocument.Server.Common;
using eDocument.Server.Model;

namespace eDocument.Server.BLL
{
    internal class eDocumentPreview
    {
        /// <summary>
        /// Update DataSet
        /// </summary>
        /// <param name="ds">eDocumentDataSet</param>
        public void Update(eDocumentDataSet ds)
        {
            var eDocumentPreviewDal = new DAL.eDocumentPreview();

            // Inserting and deleting rows also write and delete the .priroro file on disk. Insert file work
            // runs before the SQL command, so a failed file step stops that row; a deleted row's file is
            // removed only after its SQL delete succeeded.
            // The deleted row's id comes from the delete command parameter because the deleted row no
            // longer exposes current values.
            var deletedPreviews = new List<KeyValuePair<DataRow, Guid>>();
            eDocumentPreviewDal.RowInserting += new System.Data.SqlClient.SqlRowUpdatingEventHandler(eDocumentPreviewDal_RowInserting);
            eDocumentPreviewDal.RowDeleting += (sender, e) => deletedPreviews.Add(new KeyValuePair<DataRow, Guid>(e.Row, (Guid)e.Command.Parameters["@Original_eDocumentPreviewID"].Value));

            bool updated = false;
            try
            {
                eDocumentPreviewDal.Update(ds);
                updated = true;
            }
            finally
            {
                foreach (var deleted in deletedPreviews)
                {
                    // A Detached row had its delete accepted even if a later row made Update
                    // throw. Otherwise the file is removed only when the whole update finished and
                    // the row carries no error. Example: if the second of three deletes fails, the
                    // first row is Detached and its file is removed, while the second and third
                    // keep theirs.
                    if (deleted.Key.RowState == DataRowState.Detached || (updated && !deleted.Key.HasErrors))
                        DeletevlaRenPreviewBinary(deleted.Value);
                }
            }
        }

        public eDocumentDataSet.eDocumentPreviewRow GetByEDocumentPreviewID(Guid eDocumentPreviewID)
        {
            var eDocumentPreviewDal = new DAL.eDocumentPreview();

            return eDocumentPreviewDal.GetByEDocumentPreviewID(eDocumentPreviewID);
        }

        /// <summary>
        /// The path is the folder setting with the id and .priroro appended directly, so the
        /// setting must end with a path separator. Any IO error is rethrown with the original as
        /// the inner exception.
        /// </summary>
        internal byte[] GetBinary(Guid eDocumentPreviewID)
        {
            try
            {
                string previewPath = ConfigurationSettings.Instance.eDocumentPreviewFolder;
                var fileStream = System.IO.File.OpenRead(previewPath + eDocumentPreviewID + ".priroro");
                var bytes = new byte[fileStream.Length];
                fileStream.Read(bytes, 0, bytes.Length);
                fileStream.Flush();
                fileStream.Close();
                return bytes;
            }
            catch (Exception ex)
            {
                throw new Exception("Failed to get the eDocumentPreview binary from disk: " + ex.Message, ex);
            }
        }

        /// <summary>
        /// Creates or overwrites the file named after the preview id with the row's Binary. It is
        /// called from the RowInserting handler before the row's SQL insert runs.
        /// </summary>
        private void SavevlaRenPreviewToFileSystem(eDocumentDataSet.eDocumentPreviewRow eDocumentPreview)
        {
            try
            {
                string previewPath = ConfigurationSettings.Instance.eDocumentPreviewFolder;
                var fileStream = System.IO.File.Create(previewPath + eDocumentPreview.eDocumentPreviewID + ".priroro");
                fileStream.Write(eDocumentPreview.Binary, 0, eDocumentPreview.Binary.Length);
                fileStream.Flush();
                fileStream.Close();
            }
            catch (Exception ex)
            {
                throw new Exception("Failed to save the eDocumentPreview to disk: " + ex.Message);
            }
        }

        private void DeletevlaRenPreviewBinary(Guid eDocumentPreviewID)
        {
            try
            {
                string previewPath = ConfigurationSettings.Instance.eDocumentPreviewFolder;
                string filePath = previewPath + eDocumentPreviewID + ".priroro";
                System.IO.File.Delete(filePath);
            }
            catch (Exception ex)
            {
                throw new Exception("Failed to delete the eDocumentPreview binary from disk: " + ex.Message, ex);
            }
        }

        private eDocumentDataSet GetAll()
        {
            var eDocumentPreviewDal = new DAL.eDocumentPreview();
            return eDocumentPreviewDal.GetAll();
        }

        /// <summary>
        /// Loads every preview, marks the rows whose ids are listed and submits them in one Update.
        /// Unknown ids are ignored, and an empty array still runs Update with nothing deleted.
        /// </summary>
        public void DeletevlaRenPreview(Guid[] eDocumentPreviewIDCollection)
        {
            var dsDelete = GetAll();
            foreach (Guid eDocumentPreviewID in eDocumentPreviewIDCollection)
            {
                var eDocumentPreview = dsDelete.eDocumentPreview.FindByeDocumentPreviewID(eDocumentPreviewID);
                if (eDocumentPreview != null)
                    eDocumentPreview.Delete();
            }
            Update(dsDelete);
        }

        /// <summary>
        /// Rows with a null or zero-length Binary get no file written.
        /// </summary>
        private void eDocumentPreviewDal_RowInserting(object sender, System.Data.SqlClient.SqlRowUpdatingEventArgs e)
        {
            var row = (eDocumentDataSet.eDocumentPreviewRow)e.Row;

            if (!row.IsBinaryNull())
            {
                if (row.Binary.Length > 0)
                {
                    SavevlaRenPreviewToFileSystem(row);
                }
            }
        }

    }
}
