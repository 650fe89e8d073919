using System;
using Common.Logging;
using System.Xml;
using System.IO;

namespace eDocument.Server.BLL.Mimelio.Pdf
{
	/// <summary>
	/// PdfGenerator generates a report as a pdf file and can return the result as a binary array.
	/// vellaVio.HandleXMLPDF is used for generating the pdf file and WebSupergoo.ABCpdf8 for retrieving the pdf file in binary format.
	/// </summary>
	internal class PdfGenerator
	{
		public string FormFile
		{
			get; set;
		}

		/// <summary>
		/// The instance is used for logging.
		/// </summary>
		private static readonly ILog log = LogManager.GetLogger(typeof(PdfGenerator).FullName);
		
		private string filePath;
		private bool isGenerated;
		private vellaVio.HandleXMLPDF xmlPdfHandler;

		/// <summary>
		/// Generates a report as a pdf file and stores the file at a temporary folder.
		/// The name of the file is the name of the form file, prefixed with "rf_" and suffixed with ".pdf".
		/// </summary>
		/// <exception cref="Exception">
		/// If an error occurs.
		/// </exception>
		public void Generate()
		{
			// The name must match the "rf_" prefix used when the .xft file is saved, e.g. FormFile
			// "abc" gives "<temp>rf_abc.pdf".
			filePath = eDocument.Server.Common.ConfigurationSettings.Instance.TemporaryFolder + "rf_" + FormFile + ".pdf";
			bool failed = false;

			try
			{
				xmlPdfHandler = new vellaVio.HandleXMLPDF();
				xmlPdfHandler.FormDirectory = eDocument.Server.Common.ConfigurationSettings.Instance.TemporaryFolder;
				xmlPdfHandler.FormFile = FormFile;
				// The handler reports failures through its error properties rather than by
				// throwing, so CheckErrors follows each step.
				xmlPdfHandler.LoadColorMatrix( GetColorMatrixXml() );
				CheckErrors();
				xmlPdfHandler.LoadXFTFile( false );
				CheckErrors();
				xmlPdfHandler.InitilazeXFTForm();
				CheckErrors();
				System.Globalization.CultureInfo sourceCulture = System.Threading.Thread.CurrentThread.CurrentCulture;
				// HTML is rendered under en-US so culture-dependent number formatting in the
				// output stays fixed; the previous culture is restored afterwards.
				System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");
				string html = xmlPdfHandler.GetHtml();
				System.Threading.Thread.CurrentThread.CurrentCulture = sourceCulture;
                if (log.IsDebugEnabled)
                {
                    log.Debug("HTML = " + html);
                }
				CheckErrors();
				byte[] containBytes = GetAbcPdf( html );
				FileStream fs = File.Create( filePath );
				fs.Write( containBytes, 0, containBytes.Length );
				fs.Flush();
				fs.Close();
				// Set only after the file has been written in full; GetGeneratedPdfAsBinary
				// depends on it.
				isGenerated = true;
				xmlPdfHandler = null;
			}
			catch
			{
				failed = true;
				throw;
			}
			finally
			{
				// A failed run deletes any partial file before the exception goes on to the
				// caller.
				if ( failed )
				{
					DeleteGeneratedPdf();
				}
			}
		}

		/// <summary>
		/// Colour names with an RGB base and lighter shades keyed by stipple rate 25, 50 and 75.
		/// </summary>
		private XmlDocument GetColorMatrixXml()
		{
			string matrixXmlData = @"<?xml version=""1.0"" encoding=""UTF-8""?>

<matrix>

<color name=""green"" rgb=""102,174,94"">
<factor stipplerate=""25"">230,241,228</factor>
<factor stipplerate=""50"">215,234,213</factor>
<factor stipplerate=""75"">181,215,177</factor>
</color>

<color name=""blue"" rgb=""90,164,224"">
<factor stipplerate=""25"">220,236,248</factor>
<factor stipplerate=""50"">202,226,245</factor>
<factor stipplerate=""75"">181,214,241</factor>
</color>

<color name=""brown"" rgb=""204,153,115"">
<factor stipplerate=""25"">244,233,225</factor>
<factor stipplerate=""50"">244,233,225</factor>
<factor stipplerate=""75"">244,233,225</factor>
</color>

<color name=""mauve"" rgb=""255,159,207"">
<factor stipplerate=""25"">255,213,234</factor>
<factor stipplerate=""50"">255,192,224</factor>
<factor stipplerate=""75"">255,170,213</factor>
</color>

<color name=""yellow"" rgb=""255,238,21"">
<factor stipplerate=""25"">255,253,213</factor>
<factor stipplerate=""50"">255,251,192</factor>
<factor stipplerate=""75"">255,247,141</factor>
</color>

<color name=""red"" rgb=""255,36,36"">
<factor stipplerate=""25"">255,213,213</factor>
<factor stipplerate=""50"">255,192,192</factor>
<factor stipplerate=""75"">255,151,151</factor>
</color>

</matrix>



";
			
			XmlDocument xmlDoc = new XmlDocument();
			xmlDoc.LoadXml( matrixXmlData );
			return xmlDoc;
		}
		
		private byte[] GetAbcPdf( string html )
		{
			WebSupergoo.ABCpdf8.Doc abcPdf = new WebSupergoo.ABCpdf8.Doc();
			bool truncated = true;

			// Paged HTML lets content that overflows the rectangle go on to further pages.
			abcPdf.HtmlOptions.Paged = true;
			abcPdf.Rect.SetRect( Common.ConfigurationSettings.Instance.Left, Common.ConfigurationSettings.Instance.Bottom, Common.ConfigurationSettings.Instance.Width, Common.ConfigurationSettings.Instance.Height );
			int theID = abcPdf.AddImageHtml( html );

			if ( truncated )
			{
				// Adds a page and chains the overflow until nothing is truncated, at most 15 extra
				// pages; any content still left after that is dropped.
				for ( int i = 1; i <= 15; i++ )
				{
					if ( abcPdf.GetInfo( theID, "Truncated" ) != "1" )
					{
						break;
					}
					abcPdf.Page = abcPdf.AddPage();
					theID = abcPdf.AddImageToChain( theID );
				}
			}

			// Resets the current page to the first before the data is read out.
			abcPdf.PageNumber = 1;

			byte[] theData = abcPdf.GetData();
			
			return theData;
		}

		/// <summary>
		/// Can be used to retrieve the generated pdf file as a binary array.
		/// </summary>
		/// <returns></returns>
		public byte[] GetGeneratedPdfAsBinary()
		{
			if ( !isGenerated )
			{
				throw new Exception( "PdfGenerator has not generated Pdf:  You must invoke Generate() before GetGeneratedPdfAsBinary()." );
			}

			// Reads the whole file into memory; the int cast limits the size to 2 GB.
			FileStream fs = File.OpenRead( filePath );
			byte[] bytes = new byte[fs.Length];
			fs.Read( bytes, 0, (int)fs.Length );
			fs.Flush();
			fs.Close();
			return bytes;
		}

		/// <summary>
		/// Deletes the file temporarily stored at the temporary folder.
		/// </summary>
		public void DeleteGeneratedPdf()
		{
			// Failures are swallowed so cleanup never hides the original exception.
			try
			{
				if ( File.Exists( filePath ) )
				{
					File.Delete( filePath );
				}
			}
			catch
			{
			}
		}

		private void CheckErrors()
		{
			// A non-blank COMPONENTERROR signals failure; all the detail fields are packed into
			// one message.
			if ( xmlPdfHandler.COMPONENTERROR != null && xmlPdfHandler.COMPONENTERROR.Trim().Length > 0  )
			{
				throw new Exception( "An error was returned from the dorvaTia_DB component: \nComponentError: " + xmlPdfHandler.COMPONENTERROR + "\nErrorDescription: " + xmlPdfHandler.ERRORDESCRIPTION + "\nErrorNumber: " + xmlPdfHandler.ERRORNUMBER.ToString() + "\nErrorSource: " + xmlPdfHandler.ERRORSOURCE + "\nInternalErrorDescription: " + xmlPdfHandler.INTERNALERRDESCRIPTION + "\nInternalErrorNumber: " + xmlPdfHandler.INTERNALERRNUMBER.ToString() + "\nInternalErrorSource: " + xmlPdfHandler.INTERNALERRSOURCE );
			}
		}
	}
}
