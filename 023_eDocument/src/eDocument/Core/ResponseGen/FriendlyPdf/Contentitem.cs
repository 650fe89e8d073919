/*
 * Holds one caption-and-value entry for the friendly PDF output: caption, message text, an integer
 * grid position, help and explanation text, column span, a number flag and a horizontal group id.
 * It only stores values with no validation, so unset ints stay zero and strings null. ImageControl
 * and Label in this namespace derive from it.
 */
namespace eDocument.Core.ResponseGen.FriendlyPdf
{
    internal class ContentItem
    {
        private string _fieldCaption;
        private string _message;
        private int _xPos;
        private int _yPos;
        private string _helpText;
        private string _explanation;
        /// <summary>
        /// Defaults to zero when never set; nothing here enforces a minimum span of one.
        /// </summary>
        private int _colSpan;

        public string FieldCaption
        {
            get { return _fieldCaption; }
            set { _fieldCaption = value; }
        }

        public string Message
        {
            get { return _message; }
            set { _message = value; }
        }

        public int XPos
        {
            get { return _xPos; }
            set { _xPos = value; }
        }

        public int YPos
        {
            get { return _yPos; }
            set { _yPos = value; }
        }

        public string HelpText
        {
            get { return _helpText; }
            set { _helpText = value; }
        }

        public string Explanation
        {
            get { return _explanation; }
            set { _explanation = value; }
        }

        public int ColSpan
        {
            get { return _colSpan; }
            set { _colSpan = value; }
        }

        public bool IsNumber { get; set; }

        public string HorizontalGroupId { get; set; }
    }
}
