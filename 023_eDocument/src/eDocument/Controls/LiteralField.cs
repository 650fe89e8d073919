/*
 * Field whose Caption is its own stored string rather than the base caption, plus a width; CopyTo
 * carries both values to the copy.
 */
using eDocument.Core.Resources;
using System;
using System.Collections.Generic;

namespace eDocument.Controls
{
    [Serializable]
    public class LiteralField : Field
    {
        private string stringValue;
        private int width;

        public int Width
        {
            get => width;
            set => width = value;
        }

        /// <summary>
        /// Reads and writes stringValue without calling the base Caption, so the base class's
        /// caption storage is bypassed.
        /// </summary>
        public override string Caption
        {
            get => stringValue;
            set => stringValue = value;
        }

        public override Field Clone()
        {
            var clone = new LiteralField();
            CopyTo(clone);
            return clone;
        }

        public override void CopyTo(Field to)
        {
            base.CopyTo(to);
            var otherField = (LiteralField)to;
            otherField.stringValue = stringValue;
            otherField.width = width;
        }
    }
}
