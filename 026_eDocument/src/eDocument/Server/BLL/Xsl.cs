/*
 * Keeps XSL stylesheets as database records, with their content stored as files named by XSL ID in
 * the configured XSL folder. Update saves a dataset through DAL.Xsl, with handlers that write the
 * binary to disk before each insert and before each update that carries a binary. It then reloads
 * the last written file to record whether it declares parameters. Reads resolve the same path and
 * return the file as an XmlDocument, string or bytes. CheckParameterValueReference blocks deleting
 * any XSL that is still used as an action parameter value.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Xml;
using System.Data.SqlClient;
using System.IO;

using System.Linq;
using eDocument.Model;
using eDocument.Server.BLL.AbstractionLayer;
using eDocument.Server.Common;
using eDocument.Server.DAL;
using eDocument.Server.Model;

namespace eDocument.Server.BLL
{
	/// <summary>
	/// Summary description for Xsl.
	/// </summary>
	internal class Xsl : IParameterValueReferable
	{
        /// <summary>
        /// Holds the ID of the most recent row whose file was written. Only that one row gets its
        /// HasParams flag refreshed after the update.
        /// </summary>
        private Guid? _insertedOrUpdatedXslFileForXslId;

        /// <summary>
        /// Method for storing Xsl-records to database
        /// </summary>
        public void Update(eDocumentDataSet dataSet)
        {
            var xslDal = new DAL.Xsl();

            // The handlers are attached before Update so that each file is on disk when its row is
            // written.
            xslDal.RowInserting += xslDal_RowInserting;
            xslDal.RowUpdating += xslDal_RowUpdating;

            xslDal.Update(dataSet);

            if (_insertedOrUpdatedXslFileForXslId.HasValue)
            {
                using (var db = new PriroroContext())
                {
                    // Single throws if the record cannot be found after the save.
                    var xsl = db.Xsl.Single(x => x.Id == _insertedOrUpdatedXslFileForXslId);
                    var document = GetXslFileAsXmlDocument(xsl.Id);
                    xsl.HasParams = GetXslParamsHandler.HasParams(document);
                    db.SaveChanges();
                }
            }
        }

        # region Get

        public eDocumentDataSet GetByConsumerID(Guid consumerID)
        {
            DAL.Xsl xsl = new DAL.Xsl();
            return xsl.GetByConsumerID(consumerID);
        }

        public eDocumentDataSet.XslRow GetByXslID(Guid xslID)
        {
            DAL.Xsl xsl = new DAL.Xsl();
            return xsl.GetByXslID(xslID);
        }

        # endregion

        public IEnumerable<Guid> GetByDestinationSystemID(Guid destinationSystemId)
        {
            using (var db = new PriroroContext())
            {
                var xslIds = db.XslOnDestinationSystems
                                              .Where(x => x.DestinationSystemId == destinationSystemId)
                                              .Select(x => x.XslId);

                // The query is materialised before the context is disposed. An unevaluated query
                // would fail once the using block ends.
                return xslIds.ToList();
            }
        }

        public string GetXslFileAsString(Guid xslID)
        {
            return this.GetXslFileAsXmlDocument(xslID).InnerXml;
        }

        public XmlDocument GetXslFileAsXmlDocument(Guid xslID)
        {
            try
            {
                string path = this.GetXslFilePath(xslID);
                XmlDocument doc = new XmlDocument();
                doc.Load(path);
                return doc;
            }
            catch (Exception e)
            {
                // Any load error, such as a missing file or invalid XML, is rethrown with the
                // original exception as its inner exception.
                throw new Exception("Failed to get the Xsl file from disk: " + e.Message, e);
            }
        }

        public eDocument.Model.Xsl GetByDestinationSystemIDAndTemplateID(Guid destinationSystemId, Guid eDocumentTemplateID)
        {
            return eDocument.Core.Web.Internals.XslOnSystemUtil.GetByDestinationSystemIDAndTemplateID(destinationSystemId, eDocumentTemplateID);
        }

        public byte[] GetXslFileAsBinary(Guid xslID)
        {
            string path = this.GetXslFilePath(xslID);
            FileStream fs = File.OpenRead(path);
            byte[] bytes = new byte[fs.Length];
            fs.Read(bytes, 0, bytes.Length);
            fs.Flush();
            fs.Close();
            return bytes;
        }

        internal string GetXslFilePath(Guid xslID)
        {
            // The folder setting and the GUID are joined with no separator added, so the setting
            // has to end with one.
            string filepath = eDocument.Server.Common.ConfigurationSettings.Instance.XslFolder + xslID.ToString();
            return filepath;
        }

        /// <summary>
        /// Checks that deleted Xsl records are not referenced by any Action.
        /// </summary>
        public void CheckParameterValueReference(eDocumentDataSet ds)
        {
            ParameterOnAction poa = new ParameterOnAction();
            foreach (eDocumentDataSet.XslRow row in ds.Xsl)
            {
                if (row.RowState == DataRowState.Deleted)
                {
                    // A deleted row's values cannot be read, so the deletion is undone first to
                    // reach XslID and Name. It is redone with Delete only if no action uses this
                    // XSL.
                    row.RejectChanges();
                    eDocumentDataSet ds2 = poa.GetByParameterValue(row.XslID.ToString());
                    if (ds2.Action.Count > 0)
                    {
                        System.Text.StringBuilder sb = new System.Text.StringBuilder();
                        sb.Append("The following Actions are dependent on the Xsl \"" + row.Name + "\": ");
                        foreach (eDocumentDataSet.ActionRow actionRow in ds2.Action)
                        {
                            sb.Append(actionRow.Name + ", ");
                        }
                        // Removes the trailing ", " so that actions A and B give "...: A, B".
                        sb.Remove(sb.Length - 2, 2);

                        throw new Exception(sb.ToString());
                    }
                    else
                    {
                        row.Delete();
                    }
                }
            }
        }

        private void SaveXslToFileSystem(eDocumentDataSet.XslRow xsl)
        {
            SaveXslToFileSystem(xsl.XslID, xsl.Binary);
        }

        public static void SaveXslToFileSystem(Guid xslId, byte[] binary)
        {
            string folder = eDocument.Server.Common.ConfigurationSettings.Instance.XslFolder;
            FileStream fs;

            // File.Create overwrites any existing file for this ID.
            fs = File.Create(folder + xslId.ToString());
            fs.Write(binary, 0, binary.Length);
            fs.Flush();
            fs.Close();
        }

        /// <summary>
        /// Runs for each inserted row and writes its binary without checking, so an inserted row
        /// needs a non-null Binary.
        /// </summary>
        void xslDal_RowInserting(object sender, SqlRowUpdatingEventArgs e)
        {
            var xslRow = (eDocumentDataSet.XslRow)e.Row;
            SaveXslToFileSystem(xslRow);
            _insertedOrUpdatedXslFileForXslId = xslRow.XslID;
        }

        void xslDal_RowUpdating(object sender, SqlRowUpdatingEventArgs e)
        {
            var xslRow = (eDocumentDataSet.XslRow)e.Row;

            // Updates that carry no new binary leave the file on disk and the HasParams flag
            // unchanged.
            if (!xslRow.IsBinaryNull() && xslRow.Binary != null)
            {
                SaveXslToFileSystem(xslRow);
                _insertedOrUpdatedXslFileForXslId = xslRow.XslID;
            }       
        }
    }
}
