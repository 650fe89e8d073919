namespace eDocument.Viewer.Controls
{
    using System.ComponentModel;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.Design;

    using eDocument.DOM;
    using eDocument.Viewer.Model;

    using global::Common.Logging;

    /// <summary>
    /// This control will should the caption of the document
    /// </summary>
    [Designer("eDocument.Viewer.Controls.Designers.DocumentTitleDesign, eDocument.Viewer")]
    public sealed class DocumentTitle : ViewerWebControl
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(DocumentTitle).FullName);

        internal Label lblDocumentTitle;

        /// <summary>
        /// Instantiates A document title instance with the given viewer model.
        /// </summary>
        /// <param name="viewerModel"></param>
        public DocumentTitle(ViewerModel viewerModel) : base(viewerModel)
        {
        }

        /// <summary>
        /// New instance of a DocumentTitle. Used for visual designers.
        /// </summary>
        public DocumentTitle()
        {
        }

        /// <summary>
        /// Updates all its child controls.
        /// </summary>
        internal void UpdateChildControls()
        {
            // Public rebuild hook: CreateChildControls clears and recreates the label, so calling
            // it again leaves one label, not two.
            CreateChildControls();
        }

        /// <summary>
        /// Creates the label showing the document caption.
        /// </summary>
        protected override void CreateChildControls()
        {
            try
            {
                if (ShouldCreateChildControls())
                {
                    this.Controls.Clear();

                    lblDocumentTitle = new Label();
                    // The title is read while the controls are built, so it shows the caption of
                    // the document current at that moment.
                    lblDocumentTitle.Text = GetDocumentTitleText();
                    // The label copies the control's own size, so Width and Height must be set
                    // before the children are built.
                    lblDocumentTitle.Width = this.Width;
                    lblDocumentTitle.Height = this.Height;

                    this.Controls.Add(lblDocumentTitle);
                }
            }
            catch
            {
                RegisterException();
                throw;
            }
        }

        private string GetDocumentTitleText()
        {
            // No null checks here: a missing model, context, iterator or document throws, and the
            // catch in CreateChildControls registers the error and rethrows it.
            return ViewerModel.ViewerContext.Iterator.Document.Caption;
        }

    }
}
