/*
 * Defines a text field for account numbers that limits input to 11 characters, gives a regex and a
 * JSON validation type for checking, and spaces out 11-character values for display.
 */
using eDocument.Core.Model;
using System;

namespace eDocument.Controls
{
    [Serializable()]
    public class AccountNumberBox : StrictTextBox
    {
        /// <summary>
        /// Four digits, an optional dot or whitespace, then seven digits.
        /// </summary>
        private const string REGEX_ACCOUNTNUMBERBOX = @"^\d{4}[.\s]?\d{7}$";

        public string InputPattern
        {
            get { return "[0-9]*"; }
        }

        public override string JsonValidationType
        {
            get { return "account"; }
        }

        public AccountNumberBox()
        {
            MaxLength = 11;
            WidthField = 8;
        }

        public override string GetPresentationStringValue(ICoreModel model, IFieldIdentificator containerIdentificator)
        {
            var value = this.GetStringValue(model, containerIdentificator);

            if (value?.Length == 11)
            {
                var t = value.Trim();
                // Inserting at 6 before 4 keeps the later index in place, so 12345678901 becomes
                // 1234 56 78901.
                t = t.Insert(6, " ");
                t = t.Insert(4, " ");
                return t;
            }

            return value;
        }

        public override Field Clone()
        {
            var clone = new AccountNumberBox();
            this.CopyTo(clone);
            return clone;
        }

        protected override string GetValidationExpression()
        {
            return REGEX_ACCOUNTNUMBERBOX;
        }
    }
}
