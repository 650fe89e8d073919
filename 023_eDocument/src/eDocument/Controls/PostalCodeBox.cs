/*
 * Defines a four-digit postal code input. Both constructors cap length and width at four, the
 * field reports a numeric input type and a digits-only pattern, and validation uses a regex that
 * requires exactly four digits.
 */
using eDocument.Core.JsonSerializer;
using eDocument.Core.Resources;
using System;
using System.Collections.Generic;
using System.Xml.Schema;
using eDocument.Core;
using eDocument.Core.Model;
using eDocument.Core.PrefillExecution;
using eDocument.DOM;

namespace eDocument.Controls
{
    [Serializable]
    public class PostalCodeBox : DeepStrictTextBox
    {
        /// <summary>
        /// Matches 1234 and rejects 123, 12345 and 12a4.
        /// </summary>
        private const string RegEx = @"^\d{4}$";

        public override string InputType
        {
            get { return "number"; }
        }

        public string InputPattern
        {
            get { return "[0-9]*"; }
        }

        public PostalCodeBox()
        {
            MaxLength = 4;
            WidthField = 4;
        }

        /// <summary>
        /// Sets the limits again because this constructor chains to base(parent) rather than to the
        /// parameterless constructor.
        /// </summary>
        public PostalCodeBox(Section parent)
            : base(parent)
        {
            MaxLength = 4;
            WidthField = 4;
        }

        public override Field Clone()
        {
            PostalCodeBox newField = new PostalCodeBox();
            this.CopyTo(newField);
            return newField;
        }

        #region Validation

        public override string JsonValidationType
        {
            get { return "zip"; }
        }


        protected override string GetValidationExpression()
        {
            return RegEx;
        }

        #endregion
    }
}
