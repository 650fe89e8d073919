/*
 * Manages Mimelio blankett form templates and turns them into filled PDFs. Template binaries live
 * as files named by blankett ID in a configured folder; imported blanketts are instead located
 * through Mimelio.BLL.Blankett. Update hooks the DAL's row events so files are written on insert
 * and update and removed on delete. To generate a PDF, a SubscriptionChecker first validates the
 * consumer's subscription to the template and supplies the PdfTemplate ID. IsXft then sniffs the
 * file: a plain PDF is filled by AcroPdfFiller, while an XFT is stamped with the subscribing
 * customer's details, merged with form data by XftIntegrator and rendered by the factory's
 * IPdfProvider.
 */
using System.Xml;
using eDocument.Server.BLL.Mimelio.PdfHandling;
using eDocument.Server.BLL.Mimelio;
using eDocument.Server.BLL.Mimelio.Pdf.Common;

using System;
using eDocument.Server.Model;
using iTextSharp.text;
using iTextSharp.text.pdf;
using System.Data.SqlClient;
using eDocument.Core;

namespace eDocument.Server.BLL
{
	public class MimelioBlankett : eDocument.Core.Actions.IMimelioPdfGenerator
	{
        /// <summary>
        /// Static logger shared by all instances. It records debug traces of PDF generation and
        /// XftIntegrator warnings.
        /// </summary>
        private static readonly global::Common.Logging.ILog log = global::Common.Logging.LogManager.GetLogger(typeof(MimelioBlankett));

        public void Update(eDocumentDataSet ds)
        {
            DAL.MimelioBlankett mimelioBlankettDal = new DAL.MimelioBlankett();

            // The handlers must be attached before Update runs, because the file writes and
            // deletes happen inside the adapter's row events during that call. A new DAL is
            // created on every call, so the handlers are never attached twice to the same adapter.
            mimelioBlankettDal.RowInserting += new SqlRowUpdatingEventHandler(mimelioBlankettDal_RowInserting);
            mimelioBlankettDal.RowDeleting += new SqlRowUpdatingEventHandler(mimelioBlankettDal_RowDeleting);
            mimelioBlankettDal.RowUpdated += new SqlRowUpdatedEventHandler(mimelioBlankettDal_RowUpdated);
            mimelioBlankettDal.Update(ds);
        }

        public eDocumentDataSet.MimelioBlankettRow GetByMimelioBlankettID(Guid mimelioBlankettID)
        {
            DAL.MimelioBlankett MimelioBlankett = new DAL.MimelioBlankett();
            return MimelioBlankett.GetByMimelioBlankettID(mimelioBlankettID);
        }

        public eDocumentDataSet GetByConsumerID(Guid consumerID)
        {
            DAL.MimelioBlankett MimelioBlankett = new DAL.MimelioBlankett();
            return MimelioBlankett.GetByConsumerID(consumerID);
        }

        public eDocumentDataSet GetAll()
        {
            DAL.MimelioBlankett MimelioBlankett = new DAL.MimelioBlankett();
            return MimelioBlankett.GetAll();
        }

        /// <summary>
        /// Replaces any existing file for the ID by deleting it first and then creating it anew. A
        /// row with a null XftBinary writes nothing. Any I/O failure is rethrown as a plain
        /// Exception carrying the message text.
        /// </summary>
        private void SaveXftBinary(eDocumentDataSet.MimelioBlankettRow mimelioBlankett)
		{
            try
            {
                if (!mimelioBlankett.IsXftBinaryNull())
                {
                    // The forms are stored as files because XFT and PDF are encoding the files using
                    // binaries. These binaries break if URlEncoded/Decoded when sending them through
                    // the filter API.
                    //
                    // To avoid any problems with the encoding of the file contents the binaries are
                    // stored using the files name. This also makes merging more perofmant as the 
                    // eServer won't have to look up and copy the binaries from DB everytime and just
                    // open the file.

                    // Write to disk
                    string path = Common.ConfigurationSettings.Instance.MimelioBlankettFolder + mimelioBlankett.MimelioBlankettID.ToString();
                    // The folder setting is joined to the ID by plain concatenation, so it must
                    // end with a path separator for the file to land inside the folder.
                    if (System.IO.File.Exists(path)) System.IO.File.Delete(path);
                    System.IO.FileStream fs = System.IO.File.Create(path);
                    fs.Write(mimelioBlankett.XftBinary, 0, mimelioBlankett.XftBinary.Length);
                    fs.Flush();
                    fs.Close();
                }
            }
            catch (Exception ex)
            {
                throw new Exception("Failed to save the MimelioBlankett xft binary to disk: " + ex.Message);
            }
		}
        /// <summary>
        /// Deletes the xft file on disk.
        /// </summary>
        /// <param name="mimelioBlankettID">ID of the mimelio blankett.</param>
        public void DeleteXftBinary(Guid mimelioBlankettID)
        {
            try
            {
                string path = eDocument.Server.Common.ConfigurationSettings.Instance.MimelioBlankettFolder + mimelioBlankettID;
                // Exists guards the delete, so a missing file is not an error and a second delete
                // of the same ID does nothing.
                if (System.IO.File.Exists(path)) System.IO.File.Delete(path);
            }
            catch (Exception ex)
            {
                throw new Exception("Failed to delete the MimelioBlankett binary from disk: " + ex.Message, ex);
            }

        }

        /// <summary>
        /// Non-imported blanketts are read from the folder file named by the ID. Imported ones are
        /// fetched as a binary through the ImportedBlankett row's BlankettID. Every failure,
        /// including a missing file, is rethrown with the original exception attached as the inner
        /// exception.
        /// </summary>
        public byte[] GetMimelioBlankettXft(Guid mimelioBlankettID)
        {
            try
            {
                ImportedBlankett importedBlankett = new ImportedBlankett();
                if (!importedBlankett.IsImported(mimelioBlankettID))
                {
                    string path = Common.ConfigurationSettings.Instance.MimelioBlankettFolder;

                    path += mimelioBlankettID.ToString();

                    // Load from disk.
                    System.IO.FileStream fs = System.IO.File.OpenRead(path);
                    byte[] temp = new byte[fs.Length];
                    fs.Read(temp, 0, temp.Length);
                    fs.Flush();
                    fs.Close();

                    return temp;
                }
                else
                {
                    eDocumentDataSet.ImportedBlankettRow row = importedBlankett.GetByMimelioBlankettID(mimelioBlankettID);
                    eDocument.Server.Mimelio.BLL.Blankett dbBlankett = new eDocument.Server.Mimelio.BLL.Blankett();
                    byte[] temp = dbBlankett.GetBlankettBinary(row.BlankettID);
                    return temp;
                }
            }
            catch (Exception ex)
            {
                throw new Exception("Failed to get the MimelioBlankett binary from disk: " + ex.Message, ex);
            }
        }

        /// <summary>
        /// Gets the PDF and merges it with the consumer data.
        /// </summary>
        /// <param name="consumerID">The consumer ID.</param>
        /// <param name="eDocumentInstanceID">The e document instance ID.</param>
        /// <returns></returns>
        internal XmlDocument GetMimelioBlankettXftMergedWithConsumerDataAndEDocumentInstanceData(Guid consumerID, Guid eDocumentInstanceID, eDocument.Core.Model.ICoreModel model)
        {

            eDocumentTemplate priroRoTemp = new eDocumentTemplate();
            var priroRoInstanceT = priroRoTemp.GetByEDocumentInstanceID(eDocumentInstanceID);
            eDocumentInstance priroRoInst = new eDocumentInstance();


            var f = eDocument.DOM.BinaryDeserializer.Deserialize(new eDocumentTemplateVersion().GetBinary(priroRoInst.GetByEDocumentInstanceID(eDocumentInstanceID).eDocumentTemplateVersionID));

            // This second instance exists only to reach the private merge method. The class keeps
            // no instance state, so nothing is shared with the current object.
            MimelioBlankett mimelio = new MimelioBlankett();
            XmlDocument xmlDocument = mimelio.GetMimelioBlankettXftMergedWithConsumerData(consumerID, priroRoInstanceT.eDocumentTemplateID);
            eDocument.Core.ResponseGen.Xft.XftIntegrator integrator = new eDocument.Core.ResponseGen.Xft.XftIntegrator();
            integrator.Merge(f, xmlDocument, model);

            if (integrator.HasWarnings || integrator.HasErrors)
            {
                log.Warn("XftIntegrator issued one or more warnings/errors: " + integrator.GetMessages());
            }
            return xmlDocument;
        }


        /// <summary>
        /// Runs the same pipeline as the overload above, but takes the template and version IDs
        /// straight from the model. It also never checks the integrator for warnings or errors.
        /// </summary>
        internal XmlDocument GetMimelioBlankettXftMergedWithConsumerDataAndEDocumentInstanceData(Guid consumerID, eDocument.Core.Model.ICoreModel model)
        {
            eDocumentInstance priroRoInst = new eDocumentInstance();


            var f = eDocument.DOM.BinaryDeserializer.Deserialize(new eDocumentTemplateVersion().GetBinary(model.eDocumentTemplateVersionID));

            MimelioBlankett mimelio = new MimelioBlankett();
            XmlDocument xmlDocument = mimelio.GetMimelioBlankettXftMergedWithConsumerData(consumerID, model.eDocumentTemplateID);
            eDocument.Core.ResponseGen.Xft.XftIntegrator integrator = new eDocument.Core.ResponseGen.Xft.XftIntegrator();
            integrator.Merge(f, xmlDocument, model);

            return xmlDocument;
        }

        /// <summary>
        /// Gets the mimelio blankett PDF merged with consumer data.
        /// </summary>
        /// <param name="consumerID">The consumer ID.</param>
        /// <param name="model">The model holding the form data.</param>
        /// <returns></returns>
        public byte[] GetMimelioBlankettPdfMergedWithConsumerDataAndEDocumentInstanceData(Guid consumerID, eDocument.Core.Model.ICoreModel model)
        {
            log.Debug(string.Format("GetMimelioBlankettPdfMergedWithConsumerDataAndEDocumentInstanceData(consumerId={0})", consumerID));

            // IsXft and GetPath each repeat the subscription check and the file-path lookup for
            // the same consumer and template. A failed check throws before any file is opened.
            if (!IsXft(consumerID, model.eDocumentTemplateID))
            {
                log.Debug("The file is a PDF (not XFT).");

                // Then the file already is a PDF.
                string path = GetPath(consumerID, model.eDocumentTemplateID);
                using (var inputStream = System.IO.File.OpenRead(path))
                {
                    var outputStream = new System.IO.MemoryStream();

                    var f = eDocument.DOM.BinaryDeserializer.Deserialize(new eDocumentTemplateVersion().GetBinary(model.eDocumentTemplateVersionID));

                    // The template file stream goes in and the MemoryStream collects the filled
                    // PDF, whose bytes are copied out by ToArray.
                    eDocument.Core.ResponseGen.AcroPdf.AcroPdfFiller.FillPdf(f, model, inputStream, outputStream);

                    return outputStream.ToArray();
                }            
            }
            else
            {
               
                // The file is an XFT. First get data from DB and merge it in the XML document.
                XmlDocument xmlDocument = GetMimelioBlankettXftMergedWithConsumerDataAndEDocumentInstanceData(consumerID, model);
                log.Debug("Retrieved XFT:\n" + xmlDocument.OuterXml);

                // ...then convert it to a PDF and return.
                Mimelio.PdfHandling.IPdfProvider pdfProvider = PdfProviderFactory.Instance.GetPdfProvider();
                byte[] ret = pdfProvider.Provide(xmlDocument);
                log.Debug("Retrieved PDF binary.");
                return ret;
            }
            
        }

        /// <summary>
        /// Merges customer data only, with no form data, so XftIntegrator is not involved. It has
        /// no PDF branch and always goes through the XFT load.
        /// </summary>
        public byte[] GetMimelioBlankettPdfMergedWithConsumerData(Guid consumerID, Guid eDocumentTemplateID)
        {
            XmlDocument xmlDocument = GetMimelioBlankettXftMergedWithConsumerData(consumerID, eDocumentTemplateID);
            Mimelio.PdfHandling.IPdfProvider pdfProvider = PdfProviderFactory.Instance.GetPdfProvider();
            byte[] ret = pdfProvider.Provide(xmlDocument);
            return ret;
        }

        /// <summary>
        /// If the subscription check fails, this throws an Exception whose message comes from the
        /// Errors resources. On success it returns GetFilePath for the checker's PdfTemplate.
        /// </summary>
        private string GetPath(Guid consumerID, Guid eDocumentTemplateID)
        {
            SubscriptionChecker subscriptionChecker = NewSubscriptionChecker();
            SubscriptionChecker.Result result = subscriptionChecker.Check(consumerID, eDocumentTemplateID,false);
            if (!result.IsSuccess) throw new Exception(eDocument.Server.Resources.Errors.ResourceManager.GetString(string.Format(result.Resource, result.Args)));
            
            Consumer c = new Consumer();
            
            string path = GetFilePath(subscriptionChecker.PdfTemplate.Id);

            return path;
        }
        /// <summary>
        /// Classifies the template file. If it parses as XML it counts as XFT (true); otherwise, if
        /// iTextSharp's PdfReader opens it, it counts as PDF (false). Anything else throws.
        /// </summary>
        private bool IsXft(Guid consumerID, Guid eDocumentTemplateID)
        {
            SubscriptionChecker subscriptionChecker = NewSubscriptionChecker();
            SubscriptionChecker.Result result = subscriptionChecker.Check(consumerID, eDocumentTemplateID,false);
            if (!result.IsSuccess) throw new Exception(eDocument.Server.Resources.Errors.ResourceManager.GetString(string.Format(result.Resource, result.Args)));

            Consumer c = new Consumer();

            string path = GetFilePath(subscriptionChecker.PdfTemplate.Id);

            // Then try opening it as a PDF to be able to determine it type.
            if (!System.IO.File.Exists(path))
            {
                return false;
            }
            else
            {
                // Try the easiest way first.
                using (var fs = System.IO.File.OpenRead(path))
                {
                    XmlDocument xmlDocument = new XmlDocument();
                    try
                    {
                        xmlDocument.Load(fs);
                        return true;
                    }
                    catch (Exception)
                    {
                        try
                        {
                            // The first stream is still open at this point. Reopening the file
                            // makes PdfReader start at offset zero instead of wherever the XML
                            // parser stopped, and two read-only opens of the same file can
                            // coexist.
                            using (var filestream = System.IO.File.OpenRead(path))
                            {
                                using (PdfReader pdfReader = new PdfReader(filestream))
                                {
                                    // Building the reader is the test itself: reaching this line
                                    // means the bytes parsed as a PDF.
                                    return false;
                                }
                            }
                        }
                        catch
                        {
                            throw new Exception("File at path '" + path + "' is neither PDF nor Acrobat PDF.");
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Loads the customer who took out the subscription (SubscribedByCustomerId), not the
        /// consumerID passed in. It stamps that customer's details into the XFT found at the
        /// PdfTemplate path, and throws if no file exists there.
        /// </summary>
        private XmlDocument GetMimelioBlankettXftMergedWithConsumerData(Guid consumerID, Guid eDocumentTemplateID)
        {
            SubscriptionChecker subscriptionChecker = NewSubscriptionChecker();
            SubscriptionChecker.Result result = subscriptionChecker.Check(consumerID, eDocumentTemplateID,false);
            if (!result.IsSuccess) throw new Exception(eDocument.Server.Resources.Errors.ResourceManager.GetString(string.Format(result.Resource, result.Args)));
            

            string path = "";

            Consumer consumer = new Consumer();

            eDocument.Model.Customer c = consumer.GetByConsumerID(subscriptionChecker.Subscription.SubscribedByCustomerId);
            
            path = GetFilePath(subscriptionChecker.PdfTemplate.Id);

            if (!System.IO.File.Exists(path))
            {
                throw new Exception("The Xft was expected to be in the following location: " + path + ", but the file did not exist.");
            }

            eDocument.Core.ResponseGen.Xft.XftDocument document = new eDocument.Core.ResponseGen.Xft.XftDocument();
            document.Load(path);

            MergeXftDocumentWithConsumerData(document, c, subscriptionChecker.PdfTemplate.Id);

            return document.XftXmlDocument;

        }

        /// <summary>
        /// The subscription checker over the default database and clock (this class is made with new).
        /// </summary>
        private static SubscriptionChecker NewSubscriptionChecker()
        {
            // One DefaultDbFactory instance is shared by the checker and all four repositories.
            var dbFactory = new eDocument.Model.DefaultDbFactory();
            return new SubscriptionChecker(dbFactory, new SubscriptionRepository(dbFactory), new ConsumerRepository(dbFactory), new PeriodOnSubscriptionRepository(dbFactory), new eDocument.Core.Web.DefaultClock());
        }

        /// <summary>
        /// Gets the path for a Xft.
        /// </summary>
        /// <param name="mimelioBlankettID"></param>
        /// <returns></returns>
        private string GetFilePath(Guid mimelioBlankettID)
        {
            // Uses the same folder-or-imported split as GetMimelioBlankettXft, but returns a
            // location instead of bytes.
            string path = "";

            ImportedBlankett importedBlankett = new ImportedBlankett();
            if (!importedBlankett.IsImported(mimelioBlankettID))
            {
                path = Common.ConfigurationSettings.Instance.MimelioBlankettFolder;
                path += mimelioBlankettID.ToString();
            }
            else
            {
                eDocumentDataSet.ImportedBlankettRow row = importedBlankett.GetByMimelioBlankettID(mimelioBlankettID);
                eDocument.Server.Mimelio.BLL.Blankett dbBlankett = new eDocument.Server.Mimelio.BLL.Blankett();
                path = dbBlankett.GetBlankettFilePath(row.BlankettID);
            }
            return path;
        }
        
        /// <summary>
        /// Writes name, address and contact fields into named XFT draw fields. Non-imported
        /// blanketts always take the customer's own values with an empty etat name. For imported
        /// ones, an imported etat takes its kommune name and street address from its parent
        /// customer, while an imported kommune or any other customer uses its own values; a logo is
        /// set only when an image base URL is configured.
        /// </summary>
        private void MergeXftDocumentWithConsumerData(eDocument.Core.ResponseGen.Xft.XftDocument xftDocument, eDocument.Model.Customer consumer, Guid mimelioBlankettID)
		{
			try
			{
                // Check om der findes blanketter der hører til en etat eller kommune
                ImportedBlankett importedBlankett = new ImportedBlankett();
                if (!importedBlankett.IsImported(mimelioBlankettID))
                {
                    xftDocument.SetXftDrawValue(Constants.FIELDNAME_KOMMUNE_NAVN, consumer.Name);
                    xftDocument.SetXftDrawValue(Constants.FIELDNAME_ETAT_NAVN, "");
                    xftDocument.SetXftDrawValue(Constants.FIELDNAME_KOMMUNE_ADRESSE, consumer.Address1);
                    xftDocument.SetXftDrawValue(Constants.FIELDNAME_POSTADRESSE, consumer.Address2);
                    xftDocument.SetXftDrawValue(Constants.FIELDNAME_POSTNR, consumer.Zip);
                    xftDocument.SetXftDrawValue(Constants.FIELDNAME_POSTSTED, consumer.City);
                    xftDocument.SetXftDrawValue(Constants.FIELDNAME_TELEFON, consumer.Telephone);
                    xftDocument.SetXftDrawValue(Constants.FIELDNAME_TELEFAKS, consumer.Telefax);
                    xftDocument.SetXftDrawValue(Constants.FIELDNAME_EPOST, consumer.EmailAddress);
                }
                else
                {
                    ImportedEtat importedEtat = new ImportedEtat();
                    ImportedKommune importedKommune = new ImportedKommune();

                    // Getting base data from etat or kommune blankets
                    if (importedEtat.IsImportedEtat(consumer.ConsumerID))
                    {
                        Consumer consumerDal = new Consumer();
                        // ParentCustomerId.Value throws if an imported etat has no parent. A
                        // parent that cannot be found leaves kommuneConsumer null, and the next
                        // line then fails.
                        eDocument.Model.Customer kommuneConsumer = consumerDal.GetByConsumerID(consumer.ParentCustomerId.Value);

                        xftDocument.SetXftDrawValue(Constants.FIELDNAME_KOMMUNE_NAVN, kommuneConsumer.Name);

                        // Setup etat name
                        if (consumer.Name.Trim().ToUpper().IndexOf("BLANK") == -1)
                        {
                            var etatPos = kommuneConsumer.Name.Length + " - ".Length;
                            var etatName = consumer.Name.Substring(etatPos);

                            xftDocument.SetXftDrawValue(Constants.FIELDNAME_ETAT_NAVN, etatName);
                        }
                        else
                        {
                            xftDocument.SetXftDrawValue(Constants.FIELDNAME_ETAT_NAVN, "");
                        }

                        // Only the name and street address come from the parent kommune. Postal
                        // address, zip, city and contact details stay the etat's own.
                        xftDocument.SetXftDrawValue(Constants.FIELDNAME_KOMMUNE_ADRESSE, kommuneConsumer.Address1);
                        xftDocument.SetXftDrawValue(Constants.FIELDNAME_POSTADRESSE, consumer.Address2);
                        xftDocument.SetXftDrawValue(Constants.FIELDNAME_POSTNR, consumer.Zip);
                        xftDocument.SetXftDrawValue(Constants.FIELDNAME_POSTSTED, consumer.City);
                        xftDocument.SetXftDrawValue(Constants.FIELDNAME_TELEFON, consumer.Telephone);
                        xftDocument.SetXftDrawValue(Constants.FIELDNAME_TELEFAKS, consumer.Telefax);
                        xftDocument.SetXftDrawValue(Constants.FIELDNAME_EPOST, consumer.EmailAddress);
                    }
                    else if (importedKommune.IsImportedKommune(consumer.ConsumerID))
                    {
                        xftDocument.SetXftDrawValue(Constants.FIELDNAME_KOMMUNE_NAVN, consumer.Name);
                        xftDocument.SetXftDrawValue(Constants.FIELDNAME_ETAT_NAVN, ""); // Empty for Kommuner

                        xftDocument.SetXftDrawValue(Constants.FIELDNAME_KOMMUNE_ADRESSE, consumer.Address1);
                        xftDocument.SetXftDrawValue(Constants.FIELDNAME_POSTADRESSE, consumer.Address2);
                        xftDocument.SetXftDrawValue(Constants.FIELDNAME_POSTNR, consumer.Zip);
                        xftDocument.SetXftDrawValue(Constants.FIELDNAME_POSTSTED, consumer.City);
                        xftDocument.SetXftDrawValue(Constants.FIELDNAME_TELEFON, consumer.Telephone);
                        xftDocument.SetXftDrawValue(Constants.FIELDNAME_TELEFAKS, consumer.Telefax);
                        xftDocument.SetXftDrawValue(Constants.FIELDNAME_EPOST, consumer.EmailAddress);
                    }
                    else // Fall-back to customer values.
                    {
                        xftDocument.SetXftDrawValue(Constants.FIELDNAME_KOMMUNE_NAVN, consumer.Name);
                        xftDocument.SetXftDrawValue(Constants.FIELDNAME_ETAT_NAVN, ""); // Empty
                        xftDocument.SetXftDrawValue(Constants.FIELDNAME_KOMMUNE_ADRESSE, consumer.Address1);
                        xftDocument.SetXftDrawValue(Constants.FIELDNAME_POSTADRESSE, consumer.Address2);
                        xftDocument.SetXftDrawValue(Constants.FIELDNAME_POSTNR, consumer.Zip);
                        xftDocument.SetXftDrawValue(Constants.FIELDNAME_POSTSTED, consumer.City);
                        xftDocument.SetXftDrawValue(Constants.FIELDNAME_TELEFON, consumer.Telephone);
                        xftDocument.SetXftDrawValue(Constants.FIELDNAME_TELEFAKS, consumer.Telefax);
                        xftDocument.SetXftDrawValue(Constants.FIELDNAME_EPOST, consumer.EmailAddress);
                    }

                    // Getting image from the configured image url
                    if(eDocument.Server.Mimelio.Common.ConfigurationSettings.Instance.IsKommuneVaapenImageUrlSet)
                        xftDocument.SetXftImageValue(Constants.FIELDNAME_LOGO, eDocument.Server.Mimelio.Common.ConfigurationSettings.Instance.KommuneVaapenImageUrl + consumer.ImageUrl);
                }
			}
			catch (Exception ex)
			{
				// Every failure is rethrown as a plain Exception that keeps only the message text.
				throw new Exception("An error occured in MergeXftDocumentWithConsumerData(XftDocument, Consumer, MimelioBlankettID): " + ex.Message);
			}
		}
        

        /// <summary>
        /// Saves the XFT binary to the disk when a MimelioBlankettRow is inserted in the DB.
        /// </summary>
        private void mimelioBlankettDal_RowInserting(object sender, SqlRowUpdatingEventArgs e)
        {
            // Runs before the INSERT is sent, so the file is on disk before the row reaches the
            // database.
            eDocumentDataSet.MimelioBlankettRow row = (eDocumentDataSet.MimelioBlankettRow)e.Row;
            SaveXftBinary(row);
        }

        /// <summary>
        /// Removes the local file before deleting the MimelioBlankettRow in the DB.
        /// </summary>
        private void mimelioBlankettDal_RowDeleting(object sender, SqlRowUpdatingEventArgs e)
        {
            eDocumentDataSet.MimelioBlankettRow row = (eDocumentDataSet.MimelioBlankettRow)e.Row;
            // A deleted DataRow's current values cannot be read, so the ID comes from the delete
            // command's original-value parameter instead.
            Guid mimelioBlankettID = (Guid)e.Command.Parameters["@Original_MimelioBlankettID"].Value;
            DeleteXftBinary(mimelioBlankettID);
        }

        /// <summary>
        /// Saves the XFT binary to the disk.
        /// </summary>
        private void mimelioBlankettDal_RowUpdated(object sender, SqlRowUpdatedEventArgs e)
        {
            // RowUpdated also fires after inserts, so an inserted row with a non-empty binary is
            // written once in RowInserting and then overwritten with the same bytes here.
            eDocumentDataSet.MimelioBlankettRow row = (eDocumentDataSet.MimelioBlankettRow)e.Row;
            // Deleted rows have no current values to read
            if (e.StatementType == System.Data.StatementType.Delete) return;
            // Only save if the XftBinary has been updated
            if (!row.IsXftBinaryNull())
            {
                // An empty array counts as no new binary, so the existing file on disk is kept.
                if (row.XftBinary.Length != 0)
                {
                    SaveXftBinary(row);
                }
            }
        }



		#region IMimelioPdfGenerator Members

        /// <summary>
        /// Builds the PDF from consumer.Id and the model alone; the template and the form
        /// definition are both resolved from the model's IDs.
        /// </summary>
        public byte[] GeneratePdf(eDocument.DOM.priroRo form, eDocument.Core.Model.ICoreModel model, eDocument.Core.Actions.IConsumer consumer, eDocument.Core.Actions.ITemplate template)
        {
            return GetMimelioBlankettPdfMergedWithConsumerDataAndEDocumentInstanceData(consumer.Id, model);
        }

        #endregion

    }
}
