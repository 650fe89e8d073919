/*
 * Holds one caption and message pair for a PDF page, with flags marking datagrid row instances and
 * mail addresses, and a text alignment kept as a plain string.
 */
namespace eDocument.Core.ResponseGen.Pdf
{
    internal sealed class ContentItem
    {
        #region Variables

        private string _fieldCaption;
        private string _message;
        /// <summary>
        /// Stored as an unparsed string; nothing here checks its value.
        /// </summary>
        private string _messageTextAlignment;

        /// <summary>
        /// Both flags default to false and are only stored here; any effect on rendering comes from
        /// the code that reads them.
        /// </summary>
        private bool _isRowInstance;
        private bool _isMailAddress;

        #endregion

        #region Properties - Public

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

        public string MessageTextAlignment
        {
            get { return _messageTextAlignment; }
            set { _messageTextAlignment = value; }
        }

        public bool IsRowInstance
        {
            get { return _isRowInstance; }
            set { _isRowInstance = value; }
        }

        public bool IsMailAddress
        {
            get { return _isMailAddress; }
            set { _isMailAddress = value; }
        }

        #endregion
    }
}
