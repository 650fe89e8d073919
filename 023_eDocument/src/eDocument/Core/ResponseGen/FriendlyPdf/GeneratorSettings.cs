/*
 * GeneratorSettings builds one set of PDF fonts, colours and sizes for the generator. The
 * constructor first loads five TrueType files as base fonts. It then derives sized Font objects
 * from them, so those fields depend on the base fonts being set first. It also resets the static
 * maxFieldColSpan. The static grid width and CSS style strings need no instance.
 */
using System;
using System.Drawing;
using iTextSharp.text;
using iTextSharp.text.pdf;

namespace eDocument.Core.ResponseGen.FriendlyPdf
{
    public  class GeneratorSettings
    {
        /// <summary>
        /// Each new instance reads all five font files again, and construction fails if any of them
        /// cannot be read.
        /// </summary>
        public GeneratorSettings()
        {
            // Fonts are loaded from the fonts folder under SystemRoot (the Windows folder there; on
            // other hosts the variable names a folder whose fonts folder holds these files); a
            // missing variable yields a relative path.
            BaseFontArial = iTextSharp.text.pdf.BaseFont.CreateFont(System.IO.Path.Combine(System.Environment.GetEnvironmentVariable("SystemRoot") ?? "", "fonts", "arial.ttf"), iTextSharp.text.pdf.BaseFont.IDENTITY_H, iTextSharp.text.pdf.BaseFont.EMBEDDED);
            BaseFontArialBold = iTextSharp.text.pdf.BaseFont.CreateFont(System.IO.Path.Combine(System.Environment.GetEnvironmentVariable("SystemRoot") ?? "", "fonts", "arialbd.ttf"), iTextSharp.text.pdf.BaseFont.IDENTITY_H, iTextSharp.text.pdf.BaseFont.EMBEDDED);
            BaseFontTimesRoman = iTextSharp.text.pdf.BaseFont.CreateFont(System.IO.Path.Combine(System.Environment.GetEnvironmentVariable("SystemRoot") ?? "", "fonts", "times.ttf"), iTextSharp.text.pdf.BaseFont.IDENTITY_H, iTextSharp.text.pdf.BaseFont.EMBEDDED);
            BaseFontWingding = iTextSharp.text.pdf.BaseFont.CreateFont(System.IO.Path.Combine(System.Environment.GetEnvironmentVariable("SystemRoot") ?? "", "fonts", "wingding.ttf"), iTextSharp.text.pdf.BaseFont.IDENTITY_H, iTextSharp.text.pdf.BaseFont.EMBEDDED);
            BaseFontWingding2 = iTextSharp.text.pdf.BaseFont.CreateFont(System.IO.Path.Combine(System.Environment.GetEnvironmentVariable("SystemRoot") ?? "", "fonts", "wingdng2.ttf"), iTextSharp.text.pdf.BaseFont.IDENTITY_H, iTextSharp.text.pdf.BaseFont.EMBEDDED);

            // Sizes are in points, and each Font shares the BaseFont it was built from. The bold
            // face comes from its own arialbd.ttf file rather than a style flag.
            Arial7 = new iTextSharp.text.Font(BaseFontArial, 7);
            Arial8 = new iTextSharp.text.Font(BaseFontArial, 8);
            Arial9 = new iTextSharp.text.Font(BaseFontArial, 9);
            Arial9Bold = new iTextSharp.text.Font(BaseFontArialBold, 9);
            Arial10 = new iTextSharp.text.Font(BaseFontArial, 10);
            Arial12 = new iTextSharp.text.Font(BaseFontArial, 12);
            Arial15 = new iTextSharp.text.Font(BaseFontArial, 15);
            TimesRoman8 = new iTextSharp.text.Font(BaseFontTimesRoman, 8);
            TimesRoman9 = new iTextSharp.text.Font(BaseFontTimesRoman, 9);
            TimesRoman10 = new iTextSharp.text.Font(BaseFontTimesRoman, 10);
            TimesRoman11 = new iTextSharp.text.Font(BaseFontTimesRoman, 11);
            Wingding9 = new iTextSharp.text.Font(BaseFontWingding, 9);
            Wingding29 = new iTextSharp.text.Font(BaseFontWingding2, 9);

            // These are RGB components, each from 0 to 255.
            PaymentBackgroundColor = new iTextSharp.text.BaseColor(180, 238, 180);
            // System.Drawing colours are converted to iTextSharp BaseColor values.
            SectionTitleBackgroundColor = new iTextSharp.text.BaseColor(System.Drawing.Color.AntiqueWhite);
            HeaderBackgroundColor = new iTextSharp.text.BaseColor(System.Drawing.Color.White);
            FooterBackgroundColor = new iTextSharp.text.BaseColor(System.Drawing.Color.White);
            DefaultMinimumCellHeight = 20;

            // The field is static but reset in the instance constructor, so creating any
            // GeneratorSettings sets it back to 2 for all code and overwrites an earlier change.
            maxFieldColSpan = 2;
        }

        /// <summary>
        /// These are internal fields that the constructor fills. The Font fields below must stay in
        /// step with the BaseFont fields they were made from.
        /// </summary>
        internal BaseFont BaseFontArial;
        internal BaseFont BaseFontArialBold;
        internal iTextSharp.text.Font Arial7;
        internal iTextSharp.text.Font Arial8;
        internal iTextSharp.text.Font Arial9;
        internal iTextSharp.text.Font Arial9Bold;
        internal iTextSharp.text.Font Arial10;
        internal iTextSharp.text.Font Arial12;
        internal iTextSharp.text.Font Arial15;

        internal BaseFont BaseFontTimesRoman;
        internal iTextSharp.text.Font TimesRoman8;
        internal iTextSharp.text.Font TimesRoman9;
        internal iTextSharp.text.Font TimesRoman10;
        internal iTextSharp.text.Font TimesRoman11;

        internal BaseFont BaseFontWingding;
        internal iTextSharp.text.Font Wingding9;

        internal BaseFont BaseFontWingding2;
        internal iTextSharp.text.Font Wingding29;
        
        public float DefaultMinimumCellHeight;
        public iTextSharp.text.BaseColor PaymentBackgroundColor;
        public iTextSharp.text.BaseColor SectionTitleBackgroundColor;
        public iTextSharp.text.BaseColor HeaderBackgroundColor;
        public iTextSharp.text.BaseColor FooterBackgroundColor;

        /// <summary>
        /// This static value is shared by every instance and is reassigned on each construction.
        /// </summary>
        public static int maxFieldColSpan;
        /// <summary>
        /// The value is fixed at 12 when the type loads and no constructor changes it.
        /// </summary>
        internal static int pageColSpan = 12; //Gridsystemet er på 12 kolonner.

        /// <summary>
        /// These are CSS rules with sizes in pixels, not in the point sizes used by the Font fields
        /// above.
        /// </summary>
        internal static String styleArial9 = "p { font: 9px arial; }";
        internal static String styleArial10 = "p { font: 10px arial; }";
    }
}
