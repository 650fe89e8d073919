/*
 * Wraps a persistable response item and derives an archive document format code from the wrapped
 * item's file extension, once, in the constructor.
 */
using System;
using eDocument.Core.Actions;


namespace eDocument.Server.BLL.Processing.ResponseItems
{
    internal class Noark4ArchiveableResponseItemDecorator : PersistableResponseItemDecorator
    {
        private readonly string _noark4DokumentFormat;

        public string Noark4DokumentFormat
        {
            get { return _noark4DokumentFormat; }
        }

        public Noark4ArchiveableResponseItemDecorator(IResponseItem responseItem)
            : base(responseItem)
        {
            //http://arkivverket.no/Documents/E-journal_Content/E-journal_Content-Krav-till-dokument_sasom_saks-_och_dokumentobjekt_-_Endringslogg.pdf
            _noark4DokumentFormat = "RA-TEKST";

            // The comparison ignores case, so "PDF" maps to RA-PDF and "Tiff" to RA-TIFF, while
            // xml and sdo give RA-SGML. Any other extension, including htm and html, keeps
            // RA-TEKST. A null extension matches nothing, because String.Compare orders null
            // before every string, so it also keeps the default.
            if (String.Compare(base.FileExtension, "pdf", true) == 0)
            {
                _noark4DokumentFormat = "RA-PDF";
            }
            else if (String.Compare(base.FileExtension, "tif", true) == 0 || String.Compare(base.FileExtension, "tiff", true) == 0)
            {
                _noark4DokumentFormat = "RA-TIFF";
            }
            else if (String.Compare(base.FileExtension, "xml", true) == 0 || String.Compare(base.FileExtension, "sdo", true) == 0)
            {
                _noark4DokumentFormat = "RA-SGML";
            }
            else if (String.Compare(base.FileExtension, "htm", true) == 0 || String.Compare(base.FileExtension, "html", true) == 0)
            {
                _noark4DokumentFormat = "RA-TEKST";
            }
        }
    }
}
