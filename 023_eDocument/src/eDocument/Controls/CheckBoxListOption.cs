using eDocument.Core.Util;
using System;
using System.ComponentModel.Design;

namespace eDocument.Controls
{
    /// <summary>
    /// A class that represents an option in a CheckBoxListField
    /// </summary>
    [Serializable]
    [Obsolete("Not in use. Use FieldOption.", true)]
    public class CheckBoxListOption : FieldOption
    {


        /// <summary>
        /// Initializes a new instance of the <see cref="CheckBoxListOption"/> class.
        /// </summary>
        public CheckBoxListOption()
        {
        }
    }
}
