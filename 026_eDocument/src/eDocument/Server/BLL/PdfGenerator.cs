/*
 * Produces PDF bytes for a template that a consumer subscribes to. The template file lives at the
 * configured folder plus the PDF template's ID and is either XFT XML or a plain PDF. For a PDF,
 * AcroPdfFiller writes the instance's values into its form fields. For XFT, the XML gets the
 * subscribing customer's contact data, then the instance values, and the local provider renders
 * it. SubscriptionChecker exposes PdfTemplate and Subscription only after Check succeeds, so each
 * helper calls Check first and throws if it fails. That means one request can run Check more than
 * once.
 */
using System;
using System.Xml;
using eDocument.Api.Common;
using eDocument.Core.Model;
using eDocument.DOM;
using eDocument.Core.Actions;
using eDocument.Model;
using eDocument.Server.BLL.AbstractionLayer;
using eDocument.Server.BLL.XftTemplate;
using eDocument.Server.Resources;
using Common.Logging;
using System.IO;
using System.IO.Abstractions;

namespace eDocument.Server.BLL
{
    /// <summary>
    /// GeneratePdf is the interface entry and routes to GetPdfWithConsumerDataAndInstanceData.
    /// </summary>
    public class PdfGenerator : IPdfGenerator, IApiService
    {
        private readonly IConfigurationSettings _configurationSettings;
        private readonly TemplateVersionRepository _templateVersionRepository;
        private readonly SubscriptionChecker _subscriptionChecker;
        private readonly IConsumerRepository _consumerRepository;
        private readonly LocalXftToPdfProvider _localXftToPdfProvider;
        private readonly IFileSystem _fileSystem;

        /// <summary>ctor.</summary>
        public PdfGenerator(
            IConfigurationSettings configurationSettings,
            TemplateVersionRepository templateVersionRepository,
            SubscriptionChecker subscriptionChecker,
            IConsumerRepository consumerRepository,
            LocalXftToPdfProvider localXftToPdfProvider,
            IFileSystem fileSystem
            )
        {
            this._configurationSettings = configurationSettings;
            this._templateVersionRepository = templateVersionRepository;
            this._subscriptionChecker = subscriptionChecker;
            this._consumerRepository = consumerRepository;
            this._localXftToPdfProvider = localXftToPdfProvider;
            this._fileSystem = fileSystem;
        }

        /// <summary>
        /// Consumer data is merged first, then XftIntegrator writes the instance values into the
        /// same XmlDocument, which is then returned.
        /// </summary>
        private XmlDocument getXftWithConsumerDataAndInstanceData(
            Guid customerId,
            ICoreModel model)
        {
            priroRo eDocument = _templateVersionRepository.GetEDocumentObject(model.eDocumentTemplateVersionID);
            XmlDocument xftXmlDocument = getXftWithConsumerData(customerId, model.eDocumentTemplateID);
            var integrator = new Core.ResponseGen.Xft.XftIntegrator();
            integrator.Merge(eDocument, xftXmlDocument, model);

            return xftXmlDocument;
        }

        public byte[] GetPdfWithConsumerDataAndInstanceData(Guid consumerID, ICoreModel model)
        {
            Log.Debug(String.Format("GetMimelioBlankettPdfMergedWithConsumerDataAndEDocumentInstanceData(consumerId={0})", consumerID));

            // IsXft runs its own Check; the PDF branch then runs Check again through GetPath.
            bool isPdf = !IsXft(consumerID, model.eDocumentTemplateID);
            if (isPdf)
            {
                Log.Debug("The file is a PDF (not XFT).");
                var remoteBlankettPdfPath = GetPath(consumerID, model.eDocumentTemplateID);

                // The template stays open only while FillPdf reads it; the filled copy is written
                // to memory and returned as a byte array.
                using (var remoteBlankettPdfStream = _fileSystem.File.OpenRead(remoteBlankettPdfPath))
                {
                    var newPdf = new MemoryStream();

                    var priroRo = _templateVersionRepository.GetEDocumentObject(model.eDocumentTemplateVersionID);
                    Core.ResponseGen.AcroPdf.AcroPdfFiller.FillPdf(priroRo, model, remoteBlankettPdfStream, newPdf);
                    return newPdf.ToArray();
                }
            }
            else
            {
                var xft = getXftWithConsumerDataAndInstanceData(consumerID, model);
                // At debug level the whole merged XML, instance values included, goes to the log.
                Log.Debug("Retrieved XFT:\n" + xft.OuterXml);
                var pdfBinary = _localXftToPdfProvider.Provide(xft);
                Log.Debug("Retrieved PDF binary.");
                return pdfBinary;
            }
        }

        /// <summary>
        /// The template is always treated as XFT here, with no IsXft check, and only consumer data
        /// is merged.
        /// </summary>
        public byte[] GetPdfWithConsumerData(Guid consumerID, Guid eDocumentTemplateID)
        {
            XmlDocument xml = getXftWithConsumerData(consumerID, eDocumentTemplateID);
            var pdf = _localXftToPdfProvider.Provide(xml);

            return pdf;
        }

        private string GetPath(Guid consumerID, Guid eDocumentTemplateID)
        {
            var subscrptionChecker = _subscriptionChecker;
            var checkResult = subscrptionChecker.Check(consumerID, eDocumentTemplateID, false);
            // The text formatted from Resource and Args is used as the key looked up in Errors.
            if (!checkResult.IsSuccess) throw new Exception(Errors.ResourceManager.GetString(string.Format(checkResult.Resource, checkResult.Args)));

            var pdfTemplate = subscrptionChecker.PdfTemplate;

            //Hente skjema
            var path = GetFilePath(pdfTemplate.Id);
            return path;
        }

        /// <summary>
        /// The type is decided by content: no file gives false, parseable XML gives true, and a
        /// file iTextSharp can open as a PDF gives false. If it is neither, an exception naming the
        /// path is thrown.
        /// </summary>
        private bool IsXft(Guid consumerID, Guid eDocumentTemplateID)
        {
            var subscrptionChecker = _subscriptionChecker;
            var checkResult = subscrptionChecker.Check(consumerID, eDocumentTemplateID, false);
            if (!checkResult.IsSuccess) throw new Exception(Errors.ResourceManager.GetString(string.Format(checkResult.Resource, checkResult.Args)));

            var pdfTemplate = subscrptionChecker.PdfTemplate;

            //Hente skjema
            var path = GetFilePath(pdfTemplate.Id);
            if (!_fileSystem.File.Exists(path))
            {
                return false;
            }

            using (var stream = _fileSystem.File.OpenRead(path))
            {
                var doc = new XmlDocument();
                try
                {
                    doc.Load(stream);
                    return true;
                }
                catch
                {
                    try
                    {
                        // A second stream is opened because the failed XML load has already read
                        // the first one.
                        using (var fileReader = _fileSystem.File.OpenRead(path))
                        {
                            using(var itextReader = new iTextSharp.text.pdf.PdfReader(fileReader)) 
                            {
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

        /// <summary>
        /// The consumer data comes from the customer that owns the subscription, which can differ
        /// from consumerID. A missing file throws here instead of falling back to PDF.
        /// </summary>
        private XmlDocument getXftWithConsumerData(Guid consumerID, Guid eDocumentTemplateID)
        {
            var subscrptionChecker = _subscriptionChecker;
            var checkResult = subscrptionChecker.Check(consumerID, eDocumentTemplateID, false);
            if (!checkResult.IsSuccess) throw new Exception(Errors.ResourceManager.GetString(string.Format(checkResult.Resource, checkResult.Args)));

            var subscription = subscrptionChecker.Subscription;
            var customer = _consumerRepository.GetByCustomerId(subscription.SubscribedByCustomerId);

            var pdfTemplate = subscrptionChecker.PdfTemplate;
            string file = "";
            //Hente skjema
            file = GetFilePath(pdfTemplate.Id);
            if (!_fileSystem.File.Exists(file))
            {
                throw new Exception("The Xft was expected to be in the following location: " + file + ", but the file did not exist.");
            }

            var xftDoc = new Core.ResponseGen.Xft.XftDocument();
            xftDoc.Load(file);

            MergeXftDocumentWithConsumerData(xftDoc, customer);

            return xftDoc.XftXmlDocument;
        }

        private string GetFilePath(Guid pdfTemplateId)
        {
            // Plain concatenation with no separator or extension: for a folder setting of
            // "Templates\" and ID g, the path is "Templates\g". The setting must therefore end
            // with a separator.
            return _configurationSettings.PdfTemplateFolder + pdfTemplateId;
        }

        private void MergeXftDocumentWithConsumerData(Core.ResponseGen.Xft.XftDocument xftDocument, eDocument.Model.Customer consumer)
        {
            // Each value goes to the XFT draw element with the matching constant name; the ETAT
            // field is always written as an empty string.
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

        private static readonly ILog Log = LogManager.GetLogger(typeof(PdfGenerator));

        /// <summary>
        /// Form and template are ignored: only consumer.Id and the model are used, and the template
        /// comes from the model's IDs.
        /// </summary>
        public byte[] GeneratePdf(priroRo form, ICoreModel model, IConsumer consumer, ITemplate template)
        {
            return GetPdfWithConsumerDataAndInstanceData(consumer.Id, model);
        }
    }
}
