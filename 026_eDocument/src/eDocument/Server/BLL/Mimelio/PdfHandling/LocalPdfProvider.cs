/*
 * Turns an XFT XmlDocument into PDF bytes by saving it as a temporary rf_<guid>.xft file, running
 * PdfGenerator with that GUID as the form file, and reading the generated PDF back.
 */
using System;
using System.Xml;
using eDocument.Server.BLL.Mimelio.Pdf;

namespace eDocument.Server.BLL.Mimelio.PdfHandling
{
	internal class LocalPdfProvider : PdfProvider
	{
		public override byte[] Provide( XmlDocument xft )
		{
			Pdf.PdfGenerator pdfGenerator = null;
			TemporaryFile xftTempFile = null;

			try
			{
				string fileName = Guid.NewGuid().ToString();
				TemporaryFolderService temporaryFolderService = new TemporaryFolderService( Common.ConfigurationSettings.Instance, new System.IO.Abstractions.FileSystem() );
				xftTempFile = temporaryFolderService.Save( xft, "rf_" + fileName, "xft" );
				pdfGenerator = new Pdf.PdfGenerator();
				pdfGenerator.FormFile = fileName;
				pdfGenerator.Generate();
				byte[] bytes = pdfGenerator.GetGeneratedPdfAsBinary();
				return bytes;
			}
			finally
			{
				// Both temporary files are removed whether generation succeeds or fails, and
				// cleanup errors are swallowed so they never mask the result or the original
				// exception.
				if ( pdfGenerator != null )
				{
					try
					{
						pdfGenerator.DeleteGeneratedPdf();
					}
					catch
					{
					}
				}
				if ( xftTempFile != null )
				{
					try
					{
						xftTempFile.Delete();
					}
					catch
					{
					}
				}
			}
		}
	}
}
