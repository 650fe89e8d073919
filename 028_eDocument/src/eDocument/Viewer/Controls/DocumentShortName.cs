namespace eDocument.Viewer.Controls
{
    using System;
    using System.ComponentModel;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.Design;
    using System.Xml.XPath;

    using eDocument.DOM;
    using eDocument.Viewer.Model;

    using global::Common.Logging;

    using eDocument.Viewer.Model.Context;

    /// <summary>
    /// This control will render the short name of active document.
    /// </summary>
    // designer source code
    [Designer("eDocument.Viewer.Controls.Designers.DocumentShortNameDesign, eDocument.Viewer")]
    public sealed class DocumentShortName : ViewerWebControl
    {
        /// <summary>
        /// To store the Prefix string
        /// </summary>
        private string _prefix;

        /// <summary>
        /// To store the Postfix string
        /// </summary>
        private string _postfix;

        internal Literal lblDocumentShortName;

        private static readonly ILog log = LogManager.GetLogger(typeof(DocumentShortName).FullName);

        /// <summary>
        /// The server control's HTML tag that would be used when rendering.
        /// </summary>
        protected override System.Web.UI.HtmlTextWriterTag TagKey
        {
            get { return System.Web.UI.HtmlTextWriterTag.Span; }
        }

        /// <summary>
        /// Gets/sets The Prefix string placed before the short name.
        /// </summary>
        public string Prefix
        {
            get
            {
                return _prefix;
            }
            set
            {
                _prefix = value;
            }
        }

        /// <summary>
        /// Gets/sets The Postfix string placed after the short name.
        /// </summary>
        public string Postfix
        {
            get
            {
                return _postfix;
            }
            set
            {
                _postfix = value;
            }
        }

        /// <summary>
        /// Instantiates a DocumentShortName instance with the given viewer model.
        /// </summary>
        /// <param name="viewerModel"></param>
        public DocumentShortName(ViewerModel viewerModel) : base(viewerModel)
        { 
        }

        /// <summary>
        /// New instance of a DocumentShortName. Used for visual designers.
        /// </summary>
        public DocumentShortName()
        {
        }

        protected override void CreateChildControls()
        {
            try
            {
                // When the check fails, the earlier children stay in place and
                // lblDocumentShortName keeps its previous value.
                if (ShouldCreateChildControls())
                {
                    // Clearing first keeps a repeated call from adding a second literal next to
                    // the first.
                    this.Controls.Clear();

                    lblDocumentShortName = new Literal();
                    lblDocumentShortName.Text = GetDocumentShortNameText();


                    this.Controls.Add(lblDocumentShortName);
                }
            }
            catch
            {
                // The error is registered and then rethrown unchanged, so the caller still sees
                // the original exception.
                RegisterException();
                throw;
            }

        }

        private string GetDocumentShortNameText()
        {
            // A missing model, context or template yields an empty string rather than an
            // exception.
            string docShortName = string.Empty;

            if (ViewerModel != null && ViewerModel.ViewerContext != null
                && ViewerModel.ViewerContext.Template != null)
            {
                docShortName = ViewerModel.ViewerContext.Template.ShortName;
                // Prefix and postfix wrap only a non-empty name, so an empty name never renders
                // them alone. For example, a prefix of "(", a name of "AB" and a postfix of ")"
                // give "(AB)".
                if (docShortName != null && docShortName.Length > 0)
                {
                    docShortName = _prefix + docShortName + _postfix;
                }
            }

            return docShortName;
        }
    }
}
