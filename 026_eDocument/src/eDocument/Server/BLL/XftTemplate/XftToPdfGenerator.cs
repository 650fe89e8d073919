/*
 * Renders a form file into a PDF file in the temporary folder. Generate reads "rf_<FormFile>.xft",
 * turns it into HTML with HandleXMLPDF and a built-in color matrix, lays the HTML out over pages
 * with ABCpdf, and writes "rf_<FormFile>.pdf". GetGeneratedPdfAsBinary reads that file back and
 * throws unless a Generate call has succeeded. DeleteGeneratedPdf removes the file and never
 * throws. Set FormFile before calling Generate.
 */
using System;
using System.Globalization;
using System.IO.Abstractions;
using System.Threading;
using System.Xml;
using Common.Logging;
using eDocument.Api.Common;
using vellaVio;
using WebSupergoo.ABCpdf8;

namespace eDocument.Server.BLL.XftTemplate
{
    public class XftToPdfGenerator : IApiService
    {
        /// <summary>
        /// Set at the start of each Generate, so cleanup after a failure targets the file that this
        /// run was writing.
        /// </summary>
        private string filePath;
        /// <summary>
        /// Becomes true once a PDF has been written; GetGeneratedPdfAsBinary checks it.
        /// </summary>
        private bool isGenerated;
        private HandleXMLPDF xmlPdfHandler;
        private static readonly ILog log = LogManager.GetLogger(typeof(XftToPdfGenerator).FullName);

        private readonly IConfigurationSettings _configurationSettings;
        private readonly IFileSystem _fileSystem;

        public XftToPdfGenerator(IConfigurationSettings configurationSettings, IFileSystem fileSystem)
        {
            _configurationSettings = configurationSettings;
            _fileSystem = fileSystem;
        }

        public string FormFile { get; set; }

        public void Generate()
        {
            // The name is appended directly to TemporaryFolder, so the setting has to end with a
            // path separator for the PDF to land inside the folder.
            filePath = _configurationSettings.TemporaryFolder + "rf_" + FormFile + ".pdf";
            var fatalError = false;
            try
            {
                // This is the same folder and "rf_" naming that TemporaryFolderService uses when
                // LocalXftToPdfProvider saves the XFT.
                string xftFilePath = _configurationSettings.TemporaryFolder + "\\rf_" + FormFile + ".xft";
                var xml = new XmlDocument();
                xml.Load(xftFilePath);
                XmlDocument colorMatrixXml = GetColorMatrixXml();
                xmlPdfHandler = new HandleXMLPDF(xml, colorMatrixXml);

                // The en-US culture is used only while the HTML is produced, so numbers in it use
                // a period as the decimal separator. The original culture is put back afterwards.
                CultureInfo originalCulture = Thread.CurrentThread.CurrentCulture;
                //Sometimes the Norwegian decimal seperator causes the ABCpdf parser to fail.
                Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
                string html = xmlPdfHandler.GetHtml();
                Thread.CurrentThread.CurrentCulture = originalCulture;

                // The full HTML is logged only when debug logging is enabled.
                if (log.IsDebugEnabled)
                {
                    log.Debug("HTML = " + html);
                }
                byte[] pdfData = GetAbcPdf(html);
                _fileSystem.File.WriteAllBytes(filePath, pdfData);
                isGenerated = true;
                xmlPdfHandler = null;
            }
            catch
            {
                // Any failure marks the run for cleanup, and the bare throw keeps the original
                // stack trace. The finally block then deletes a PDF that may be partly written.
                fatalError = true;
                throw;
            }
            finally
            {
                if (fatalError)
                {
                    DeleteGeneratedPdf();
                }
            }
        }

        /// <summary>
        /// Builds a fixed color table for HandleXMLPDF: six named colors, each with a base RGB
        /// value and separate RGB values for stipple rates 25, 50 and 75.
        /// </summary>
        private XmlDocument GetColorMatrixXml()
        {
            var xml = @"<?xml version=""1.0"" encoding=""UTF-8""?>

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
            var result = new XmlDocument();
            result.LoadXml(xml);
            return result;
        }

        /// <summary>
        /// After the first block of HTML is placed, the loop keeps going while ABCpdf reports the
        /// chain as truncated: it adds a page and continues the chain, at most 15 times. Output
        /// therefore has at most 16 pages, and any further content is cut off. For example, HTML
        /// that needs 3 pages adds two pages, then the third check reports not truncated and the
        /// loop stops.
        /// </summary>
        private byte[] GetAbcPdf(string html)
        {
            var abcDoc = new Doc();
            bool addNewPages = true;
            abcDoc.HtmlOptions.Paged = true;

            abcDoc.Rect.SetRect(32, -10, 555, 795);
            int theID = abcDoc.AddImageHtml(html);

            if (addNewPages)
            {
                for (int loop = 1; loop <= 15; loop++)
                {
                    if (abcDoc.GetInfo(theID, "Truncated") != "1")
                        break;
                    abcDoc.Page = abcDoc.AddPage();
                    theID = abcDoc.AddImageToChain(theID);
                }
            }

            // Moves back to page 1 before GetData serializes the whole document into bytes.
            abcDoc.PageNumber = 1;
            byte[] arrIntPDFClient = abcDoc.GetData();
            return arrIntPDFClient;

        }

        public byte[] GetGeneratedPdfAsBinary()
        {
            if (!isGenerated)
            {
                throw new Exception("PdfGenerator has not generated Pdf:  You must invoke Generate() before GetGeneratedPdfAsBinary().");
            }
            return _fileSystem.File.ReadAllBytes(filePath);
        }

        /// <summary>
        /// Swallows every error, so it can be called from finally blocks without hiding the
        /// original exception.
        /// </summary>
        public void DeleteGeneratedPdf()
        {
            try
            {
                if (_fileSystem.File.Exists(filePath))
                {
                    _fileSystem.File.Delete(filePath);
                }
            }
            catch
            {
            }
        }

    }
}
