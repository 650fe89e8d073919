/*
 * Turns an XFT document into PDF bytes using temporary files. It saves the XML as "rf_<guid>.xft"
 * and gives the generator just the guid, because the generator adds the "rf_" prefix and the
 * extensions itself. It then generates, reads the PDF back, and in finally deletes both the PDF
 * and the XFT file.
 */
using System;
using System.Xml;
using eDocument.Api.Common;

namespace eDocument.Server.BLL.XftTemplate
{
    public class LocalXftToPdfProvider : IApiService
    {
        private readonly XftToPdfGenerator _xftToPdfGenerator;
        private readonly TemporaryFolderService _temporaryFolderService;

        public LocalXftToPdfProvider(XftToPdfGenerator xftToPdfGenerator, TemporaryFolderService temporaryFolderService)
        {
            _xftToPdfGenerator = xftToPdfGenerator;
            _temporaryFolderService = temporaryFolderService;
        }

        public byte[] Provide(XmlDocument xft)
        {
            XftToPdfGenerator xftToPdfGenerator = null;
            TemporaryFile temporaryXftFile = null;
            try
            {
                // A new GUID on each call gives each conversion its own pair of file names.
                var temporaryFileName = Guid.NewGuid().ToString();
                temporaryXftFile = _temporaryFolderService.Save(xft, "rf_" + temporaryFileName, "xft");
                // This is the injected instance itself, so setting FormFile changes state on that
                // shared generator for this call.
                xftToPdfGenerator = _xftToPdfGenerator;
                xftToPdfGenerator.FormFile = temporaryFileName;
                xftToPdfGenerator.Generate();
                byte[] result = xftToPdfGenerator.GetGeneratedPdfAsBinary();
                return result;
            }
            finally
            {
                // The locals stay null if a step failed before they were assigned, so cleanup
                // touches only what was reached. Cleanup errors are swallowed so they cannot
                // replace the returned bytes or the original exception.
                if (xftToPdfGenerator != null)
                {
                    try
                    {
                        xftToPdfGenerator.DeleteGeneratedPdf();
                    }
                    catch { }
                }
                if (temporaryXftFile != null)
                {
                    try
                    {
                        temporaryXftFile.Delete();
                    }
                    catch { }
                }
            }
        }
    }
}
