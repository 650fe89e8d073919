/*
 * Abstract base that carries IPdfProvider's Provide contract for concrete PDF providers.
 */
using System.Xml;

namespace eDocument.Server.BLL.Mimelio.PdfHandling
{
	using eDocument.Server.BLL.Mimelio.Pdf;

	internal abstract class PdfProvider : IPdfProvider
	{
		public abstract byte[] Provide( XmlDocument xft );
	}
}
