using System;

namespace eDocument.Server.BLL.Mimelio.PdfHandling
{
	using eDocument.Server.BLL.Mimelio.Pdf.Common;

	/// <summary>
	/// PdfProviderFactory is a Singleton that can be invoked for creating specific
	/// objects of the PdfProvider type.
	/// </summary>
	internal sealed class PdfProviderFactory
	{
		/// <summary>
		/// Holds an instance of the PdfProviderFactory class as an attribute of the class.
		/// </summary>
		private static readonly PdfProviderFactory instance = new PdfProviderFactory();

		/// <summary>
		/// Retrieves an instance.
		/// </summary>
		/// <value>An instance of the PdfProviderFactory class.</value>
		public static PdfProviderFactory Instance
		{
			get
			{
				return instance;
			}
		}

		/// <summary>
		/// We need only one instance of this class.
		/// </summary>
		private PdfProviderFactory()
		{
		}
		
		/// <summary>
		/// Create an instance of PdfProvider.
		/// </summary>
		/// <returns>An Object of the type</returns>
		public IPdfProvider GetPdfProvider()
		{
			// Always returns a LocalPdfProvider; the null check can never fire because the value
			// comes straight from a constructor.
			IPdfProvider pdfProvider = null;

			pdfProvider = new LocalPdfProvider();

			if ( pdfProvider == null )
			{
				throw new Exception( "Error in eDocument.Server.BLL.Mimelio.PdfHandling.GetPdfProvider(): Failed to create the PdfProvider." );
			}
			return pdfProvider;
		}
	}
}
