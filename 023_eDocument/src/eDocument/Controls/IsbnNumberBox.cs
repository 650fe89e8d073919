/*
 * Text box for ISBN numbers, supplying its pattern to StrictTextBox.
 */
using eDocument.Core;
using System;
using eDocument.Core.Model;

namespace eDocument.Controls
{
    [Serializable]
    public class IsbnNumberBox : StrictTextBox
    {
        /// <summary>
        /// Matches exactly ten characters: nine digits, then one character from the bracketed
        /// class.
        /// </summary>
        private const string regex = @"^\d{9}[\d|X]$";


        public IsbnNumberBox() : base()
        {
            MaxLength = 18;
        }

        public override Field Clone()
        {
            var clone = new IsbnNumberBox();
            CopyTo(clone);
            return clone;
        }

        protected override string GetValidationExpression()
        {
            return regex;
        }
    }
}
