/*
 * Produces a PDF as a byte-array response item. Load asks the PDF generator for a document built
 * from a consumer's data and the action's core model and keeps the bytes. GetData hands back
 * whatever the last Load stored.
 */
using System;
using System.Runtime.InteropServices;
using eDocument.Core.Actions;

namespace eDocument.Server.BLL.Processing.ResponseItems
{
    /// <summary>
    ///  Makes XFTPDF
    /// </summary>
    [ObsoleteAttribute("Use PdfResponseItem instead, which will genereate PDF from XFT, if XftId is set on template.")]
    [ResponseItem(ItemTypeID = "40F23851-A942-4E7C-B00A-1E21E1A8899E", FileName = "MimelioPdfResponse",
        FileExtension = "pdf", MimeType = "application/pdf", Caption = "XFT PDF")]
    internal sealed class MimelioPdfResponse : IResponseItem<byte[]>
    {
        private byte[] _binary;
        private readonly PdfGenerator _pdfGenerator;
        
        public MimelioPdfResponse(PdfGenerator pdfGenerator)
        {
            _pdfGenerator = pdfGenerator;
        }

        /// <summary>
        /// Returns null until Load has run on this instance.
        /// </summary>
        public byte[] GetData(IActionContext context)
        {
            return _binary;
        }

        public Result Load(IActionContext context)
        {
            // The subscribing customer is preferred when the action runs under a subscription;
            // otherwise the invoking consumer's ID is used.
            Guid consumerID;
            if (context.Subscription != null)
            {
                consumerID = context.Subscription.SubscribedByCustomerId;
            }
            else
            {
                consumerID = context.InvokerConsumer.Id;
            }

            byte[] pdf = _pdfGenerator.GetPdfWithConsumerDataAndInstanceData(consumerID, context.CoreModel);
            _binary = pdf;

            // Returns Ok whatever bytes the generator returned.
            return Result.Ok;
        }
    }
}
