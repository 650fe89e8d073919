/*
 * Shows a core image element as an HTML image, wrapped in a link that opens in a new window when
 * the element has one. Construct copies the URL, alternative text and size from the core element,
 * and CreateChildControls adds the image, or the link holding it, to the control tree.
 */
using System.Web.UI;
using System.Web.UI.WebControls;

namespace eDocument.Viewer.Controls.Fields
{
    /// <summary>
    /// Controls the rendering of a custom ImageControl element.
    /// </summary>
    internal class ImageControl : Field
    {
        #region Fields
        private System.Web.UI.HtmlControls.HtmlImage image;
        private System.Web.UI.HtmlControls.HtmlAnchor link;
        #endregion Fields

        #region Properties
        /// <summary>
        /// The field only displays, so its value is always empty and writes are ignored.
        /// </summary>
        public override string StringValue
        {
            get { return ""; }
            set { }
        }
        #endregion Properties

        #region Constructors
        public ImageControl(eDocument.Viewer.Model.ViewerModel viewerModel)
            : base(viewerModel)
        {
        }
        #endregion Constructors
        #region Methods
        #region Declaring
        public override void Construct(eDocument.Controls.Field field)
        {
            base.Construct(field);
            eDocument.Controls.ImageControl coreImage = (eDocument.Controls.ImageControl)field;
            this.image = new System.Web.UI.HtmlControls.HtmlImage();
            // The null-conditional leaves Src null when the element has no image URL.
            this.image.Src = coreImage.ImageUrl?.ToString();
            this.image.Alt = coreImage.AlternativeText;
            this.image.Height = coreImage.Height;
            this.image.Width = coreImage.Width;

            if (coreImage.ImageLink != null)
            {
                this.link = new System.Web.UI.HtmlControls.HtmlAnchor();
                this.link.HRef = coreImage.ImageLink.ToString();
                // _blank makes the link open in a new browser window or tab.
                this.link.Target = "_blank";
            }
        }
        #region CreateChildControls
        protected override void CreateChildControls()
        {
            if (!this.coreField.UseRelativePositioning)
            {
                Style.Add("POSITION", "absolute");
            }

            // The link exists only when the element had one; the image is then nested inside it.
            if (this.link == null)
            {
                this.Controls.Add(this.image);
            }
            else
            {
                this.link.Controls.Add(this.image);
                this.Controls.Add(this.link);
            }
        }
        #endregion CreateChildControls
        #endregion Declaring
        #endregion Methods
    }
}
