/*
 * Abstract base for script fields in a section, holding a caption that is not localized, a name,
 * and untyped lists of source and output fields that the constructor creates empty.
 */
using eDocument.Core.Resources;
using System;
using System.Collections;

namespace eDocument.Controls
{
    /// <summary>
    /// The class defines JavaScript logic in the section.
    /// </summary>
    [Serializable]
    public abstract class JavaScriptLogic : Field
    {
        /// <summary>
        /// Overridden only to attach Localizable(IsLocalized = false); getting and setting still
        /// use the base caption.
        /// </summary>
        [Localizable(IsLocalized = false)]
        public override string Caption
        {
            get
            {
                return base.Caption;
            }
            set
            {
                base.Caption = value;
            }

        }

        // Old, backwards compability properties
        private string name;
        /// <summary>
        /// Untyped ArrayLists; they start empty, but the setters accept any list, including null.
        /// </summary>
        private ArrayList sourceFields;
        private ArrayList outputFields;

        /// <summary>
        /// Virtual, so a subclass may return a different list.
        /// </summary>
        public virtual ArrayList SourceFields
        {
            get
            {
                return sourceFields;
            }
            set
            {
                sourceFields = value;
            }
        }

        public ArrayList OutputFields
        {
            get
            {
                return outputFields;
            }
            set
            {
                outputFields = value;
            }
        }

        public string Name
        {
            get
            {
                return name;
            }
            set
            {
                name = value;
            }
        }

        public JavaScriptLogic()
        {
            sourceFields = new ArrayList();
            outputFields = new ArrayList();
        }
    }
}
