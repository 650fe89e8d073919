/*
 * Produces the PDF bytes for a filled document in Load and hands them out through GetData. Load
 * takes the first source that applies: an already signed PDF stored as an attachment on the core
 * model, then the injected IPdfGenerator when the template names a PDF template, and otherwise the
 * built-in FriendlyPdfGenerator fed with signer info and flow history. The stream path is not
 * supported, so callers must use Load followed by GetData.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using eDocument.Core.Dsl;
using eDocument.Core.Model;
using eDocument.Core.ResponseGen.FriendlyPdf;

namespace eDocument.Core.Actions
{
    /// <summary>
    /// This implementation of ResponseItem, generates a PDF (Portable Document Format) containing the filled out document.
    /// </summary>
    [Dsl("pdf")]
    [ResponseItem(
        ItemTypeID = PdfResponseItem.TYPEID,
        FileName = "PdfResponse",
        FileExtension = "pdf",
        MimeType = "application/pdf", 
        Caption = "PDF"
        )]
    public class PdfResponseItem : ResponseItem<byte[]>
    {
        /// <summary>
        /// Null when the parameterless constructor is used, which is enough unless the template
        /// carries a PdfTemplateId.
        /// </summary>
        private readonly IPdfGenerator _pdfGenerator;
        /// <summary>
        /// Set by Load; GetData returns null before the first Load.
        /// </summary>
        private byte[] _binary;
        public const string TYPEID = "30F23851-A942-4E7C-B00A-1E21E1A8899E";

        public PdfResponseItem()
        {	
        }

        public PdfResponseItem(IPdfGenerator pdfGenerator)
        {
            _pdfGenerator = pdfGenerator;
        }

        public override Task CopyToStreamAsync(Stream destinationStream)
        {
            // This item only exposes its data as a byte array through GetData.
            throw new NotSupportedException();
        }

        /// <summary>
        /// Returns the data for this document (which may differ from the underlaying dom representation)
        /// </summary>
        /// <returns>The data</returns>
        public override byte[] GetData(IActionContext context)
        {
            return _binary;
        }

        public override Result Load(IActionContext context)
        {
            // A signed PDF found under this fixed field identifier is returned unchanged and takes
            // precedence over both generators.
            byte[] signedPdf = context.CoreModel.GetAttachmentAsBinary(new FieldIdentificator("belbeVex.Integration.DifiSignering.Pades"));
            if (signedPdf != null)
            {
                _binary = signedPdf;
            }
            else if (context.Template?.PdfTemplateId != null)
            {
                // A template that asks for a PDF template but has no generator injected stops Load
                // with an exception instead of falling back to FriendlyPdfGenerator.
                if (_pdfGenerator == null)
                {
                    throw new Exception(
                        "Template.XftId was set, but no IMimelioPdfGenerator provided.");
                }

                _binary = _pdfGenerator.GeneratePdf(context.Document, context.CoreModel,
                    context.InvokerConsumer, context.Template);
            }
            else
            {
                // Both sequences are materialised once; a null from the context stays null and is
                // passed on as such.
                var signerInfo = context.GetSignerInfo()?.ToList();
                var history = context.GetFlowHistory()?.ToList();

                var generator = new FriendlyPdfGenerator();
                _binary = generator.GeneratePdf(
                    new GeneratePdfRequest(
                        context.Document,
                        context.CoreModel,
                        context.InvokerConsumer,
                        subscriptionContext: null,
                        template: context.Template,
                        culture: null,
                        signatures: signerInfo)
                    {
                        FlowHistory = history
                    });
            }

            // Every branch that returns reports success with a null message; failures surface only
            // as exceptions.
            return new Result(isSuccess: true, message: null);
        }
    }
}
