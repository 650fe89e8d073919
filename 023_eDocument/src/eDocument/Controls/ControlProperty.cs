/*
 * Serializable list of control properties, with Undefined as the zero default.
 */
using System;

namespace eDocument.Controls
{
        [Serializable]
        public enum ControlProperty
        {
            Undefined, HorizontalChoiceControl, ValidationExression
        }
}
