/*
 * Text box for an hour and minute such as "09.30", checked by a regular expression built from
 * Separator; MaxLength 5 fits two digits, a one-character separator and two digits.
 */
namespace eDocument.Controls
{
    using System;
    using System.Text;

    [Serializable]
    [Obsolete("Use DateBox, set DateFormat to 't' - Short time.")]
    public class TimeBox : StrictTextBox
    {
        private string separator;

        public string Separator
        {
            get { return separator; }
            set { separator = value; }
        }
        public TimeBox()
        {
            MaxLength = 5;
            separator = ".";
        }

        public override Field Clone()
        {
            TimeBox field = new TimeBox();
            CopyTo(field);
            return field;
        }

        public override void CopyTo(Field to)
        {
            base.CopyTo(to);

            TimeBox timebox = (TimeBox) to;
            timebox.separator = separator;
        }

        protected override string GetValidationExpression()
        {
            StringBuilder expression = new StringBuilder();

            // With the default "." the pattern is ^([0-1][0-9]|2[0-3])\.[0-5][0-9]$, which accepts
            // "23.59" but rejects "24.00" and "9.30".
            expression.Append("^([0-1][0-9]|2[0-3])" + ConvertSeparator(Separator) + "[0-5][0-9]$");

            return expression.ToString();
        }

        /// <summary>
        /// Only ".", a backslash and a space are escaped; a space becomes \s, so any single
        /// whitespace character matches, and other separators are inserted as written.
        /// </summary>
        private static string ConvertSeparator(string separator)
        {
            if (separator == ".")
            {
                return "\\.";
            }
            if (separator == @"\")
            {
                return @"\\";
            }
            if (separator == " ")
            {
                return "\\s";
            }

            return separator;
        }
    }
}
