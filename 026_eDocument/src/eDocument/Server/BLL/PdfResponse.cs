/*
 * Produces a PDF as bytes for a stored eDocument instance. It loads the instance row and its core
 * model, deserializes the template document when none is passed in, looks up the submitting
 * consumer, and hands all of these to PdfGenerator. A missing instance or model throws.
 */
using System;

using eDocument.Server.Common;
using eDocument.Server.Model;

namespace eDocument.Server.BLL
{
	/// <summary>
	/// Summary description for PdfResponse.
	/// </summary>
	class PdfResponse
	{
		/// <param name="eDocumentInstanceID">The instance from which the Pdf should be created</param>
		public byte[] GetPdfResponseAsBinary(Guid eDocumentInstanceID, eDocument.DOM.priroRo document)
		{
			eDocumentInstance dbInstance = new eDocumentInstance();
			eDocumentDataSet.eDocumentInstanceRow instanceRow = dbInstance.GetByEDocumentInstanceID(eDocumentInstanceID);
			if (instanceRow != null)
			{
                bool changedSinceLastSave;
				eDocument.Core.Model.ICoreModel model = new AbstractionLayer.CoreModelRepository().GetCoreModelAsObject(eDocumentInstanceID, out changedSinceLastSave);
				if (model == null)
				{
					throw new Exception(string.Format ("Model with the given id {0} not found.", eDocumentInstanceID));
				}
				
				// A caller that already has the document can pass it in to skip loading and
				// deserializing the template version.
				if (document == null)
				{
					// Get documentobject
					eDocumentTemplateVersion dbDocumentTemplateVersion = new eDocumentTemplateVersion();
					byte[] documentAsBinary = dbDocumentTemplateVersion.GetBinary(model.eDocumentTemplateVersionID);
					document = (eDocument.DOM.priroRo)eDocument.Core.BinaryDeserializer.Deserialize(documentAsBinary);
				}
				    
				Consumer dbConsumer = new Consumer();
				// The consumer comes from the instance's SubmittedByConsumerID and is passed to
				// the generator with the document caption.
				eDocumentDataSet.ConsumerRow consumerRow = dbConsumer.GetByConsumerID(instanceRow.SubmittedByConsumerID);

                eDocument.Core.ResponseGen.Pdf.PdfGenerator updater = new eDocument.Core.ResponseGen.Pdf.PdfGenerator();

                byte[] pdfStream = updater.GeneratePdf(document, model, consumerRow, document.Caption, null, null, null);

				return pdfStream;
			}			
			else
			{
				throw new Exception ("Cannot get Pdf for the instance. No instance with the given ID exists in the database");
			}
		}
	}
}
