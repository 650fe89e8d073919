/*
 * Gathers the fonts and colors used in generated PDFs. One Arial base font is loaded and embedded
 * from the system fonts folder and shared by four Font objects of 7, 10, 12 and 15 points. Public
 * BaseColor fields cover the section, caption, message, datagrid row, header and footer areas. The
 * fonts are internal to the assembly, while the colors are public fields that callers may replace
 * after construction.
 */
#region

using System;
using System.Drawing;
using iTextSharp.text;
using iTextSharp.text.pdf;
using Font = iTextSharp.text.Font;

#endregion

namespace eDocument.Core.ResponseGen.Pdf
{
    public class GeneratorSettings
    {
        #region Variables

        #region Fonts

        /// <summary>
        /// All four sizes below wrap this one base font, so they share the same glyphs and
        /// encoding.
        /// </summary>
        internal BaseFont BaseFontArial;
        internal Font Arial7;
        internal Font Arial10;
        internal Font Arial12;
        internal Font Arial15;

        #endregion

        #region Colors

        public BaseColor SectionBorderColor;
        public BaseColor SectionTitleBackgroundColor;
        public BaseColor SectionTitleForegroundColor;
        public BaseColor FieldCaptionBackgroundColor;
        public BaseColor FieldCaptionForegroundColor;
        public BaseColor MessageBackgroundColor;
        public BaseColor MessageForegroundColor;
        public BaseColor DatagridRowInstanceBackgroundColor;
        public BaseColor DatagridRowInstanceForegroundColor;
        public BaseColor HeaderBackgroundColor;
        public BaseColor FooterBackgroundColor;
        /// <summary>
        /// Not assigned in the constructor, so it stays null until a caller sets it.
        /// </summary>
        public BaseColor CellBorderColor;
        #endregion

        #endregion

        #region Constructors and Destructors
        
        public GeneratorSettings()
        {
		    // The path comes from SystemRoot (the Windows folder there; on other hosts a folder
		    // whose fonts folder holds arial.ttf), or the constructor throws. CP1252 limits text to that code page, and the
		    // true flag embeds the font in the PDF. Every new instance reads the font file again.
		    BaseFontArial = BaseFont.CreateFont(System.IO.Path.Combine(Environment.GetEnvironmentVariable("SystemRoot") ?? "", "fonts", "arial.ttf"), BaseFont.CP1252, true);

            // Sizes are in points.
            Arial7 = new Font(BaseFontArial, 7);
            Arial10 = new Font(BaseFontArial, 10);
            Arial12 = new Font(BaseFontArial, 12);
            Arial15 = new Font(BaseFontArial, 15);

           // Colors are converted from System.Drawing named colors; the section title background
           // is the only one that is neither black nor white.
           SectionBorderColor = new BaseColor(Color.Black);
           SectionTitleBackgroundColor = new BaseColor(Color.LightSlateGray);
           SectionTitleForegroundColor = new BaseColor(Color.Black);
           FieldCaptionBackgroundColor = new BaseColor(Color.White);
           FieldCaptionForegroundColor = new BaseColor(Color.Black);
           MessageBackgroundColor = new BaseColor(Color.White);
           MessageForegroundColor = new BaseColor(Color.Black);
           DatagridRowInstanceBackgroundColor = new BaseColor(Color.White);
           DatagridRowInstanceForegroundColor = new BaseColor(Color.Black);
           HeaderBackgroundColor = new BaseColor(Color.White);
           FooterBackgroundColor = new BaseColor(Color.White);
        }

        #endregion
    }
}
