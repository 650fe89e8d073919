/*
 * Two ContentItem subtypes carry extra layout data. MultilineBox holds a row count.
 * MultipleChoiceControl holds an untyped list of field options and two flags, each set and read
 * through plain properties.
 */
using System.Collections;

namespace eDocument.Core.ResponseGen.FriendlyPdf
{
    internal class MultilineBox : ContentItem
    {
        private int _rows;

        public int Rows
        {
            get
            {
                return _rows;
            }
            set
            {
                _rows = value;
            }
        }
    }

    internal class MultipleChoiceControl : ContentItem
    {
        /// <summary>
        /// ArrayList is untyped, so nothing here limits what kind of object a field option may be.
        /// </summary>
        private ArrayList _fieldOptions;
        private bool showAllFieldOptionsEmpty;
        private bool showAllFieldOptionsSubmitted;

        public bool ShowAllFieldOptionsEmpty
        {
            get
            {
                return showAllFieldOptionsEmpty;
            }
            set
            {
                showAllFieldOptionsEmpty = value;
            }
        }

        public bool ShowAllFieldOptionsSubmitted
        {
            get
            {
                return showAllFieldOptionsSubmitted;
            }
            set
            {
                showAllFieldOptionsSubmitted = value;
            }
        }


        public ArrayList FieldOptions
        {
            get
            {
                return _fieldOptions;
            }

            set
            {
                _fieldOptions = value;
            }
        }

        /// <summary>
        /// Starts with an empty list, so FieldOptions is not null right after construction, though
        /// the setter can still replace it with null.
        /// </summary>
        public MultipleChoiceControl()
        {
            FieldOptions = new ArrayList();
        }
    }
    
}
