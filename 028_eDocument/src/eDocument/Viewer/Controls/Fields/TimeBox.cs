/*
 * An obsolete 24-hour time box on top of StrictTextBox that can build a validation pattern from
 * the core field's separator.
 */
using eDocument.Viewer.Model;
using eDocument.Viewer.Resources;
using System;
using System.Text;

namespace eDocument.Viewer.Controls.Fields
{
    /// <summary>
    /// Obsolete. There isn't support for DIF in there at the moment. Please use eDocument.Viewer.Controls.Fields.DateBox.
    /// </summary>
    [Obsolete("Use DateBox, set DateFormat to 't' - Short time.'")]
    internal class TimeBox : StrictTextBox
    {
        public TimeBox(ViewerModel viewerModel) : base(viewerModel)
        {
        }

        /// <summary>
        /// Builds hours 00 to 23 and minutes 00 to 59 around the separator; with ':' the result is
        /// ^([0-1][0-9]|2[0-3]):[0-5][0-9]$.
        /// </summary>
        private string GenerateTimeBoxRegEx()
        {
            StringBuilder regEx = new StringBuilder();

            eDocument.Controls.TimeBox inputField = (eDocument.Controls.TimeBox)CoreInputField;

            regEx.Append("^([0-1][0-9]|2[0-3])" + ConvertSeparator(inputField.Separator) + "[0-5][0-9]$");

            return regEx.ToString();
        }

        /// <summary>
        /// Escapes separators that have a meaning in a pattern: '.' would match any character, a
        /// backslash starts an escape, and a space becomes \s, which also accepts other whitespace.
        /// Any other separator is inserted unchanged.
        /// </summary>
        private static string ConvertSeparator(string separator)
        {
            if (separator == ".")
            {
                return "\\.";
            }
            else if (separator == @"\")
            {
                return @"\\";
            }
            else if (separator == @" ")
            {
                return @"\s";
            }
            else
            {
                return separator;
            }
        }
    }
}
