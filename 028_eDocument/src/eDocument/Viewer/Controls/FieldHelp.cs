namespace eDocument.Viewer.Controls
{
    using System.ComponentModel;

    using System.Web;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.Design;

    using System.Drawing.Design;

    using eDocument.DOM;
    using eDocument.Viewer.Model;

    using global::Common.Logging;

    /// <summary>
    /// Context sensitive help text placeholder.
    /// </summary>
    // designer source code
    [Designer("eDocument.Viewer.Controls.Designers.FieldHelpDesign, eDocument.Viewer")]
    public sealed class FieldHelp : ViewerPanel, INamingContainer
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(FieldHelp).FullName);
 
        /// <summary>
        /// The server control's HTML tag that would be used when rendering.
        /// </summary>
        protected override System.Web.UI.HtmlTextWriterTag TagKey
        {
            get { return System.Web.UI.HtmlTextWriterTag.P; }
        }

        /// <summary>
        /// Instantiates A FieldHelp instance with the given viewer model.
        /// </summary>
        /// <param name="viewerModel"></param>
        public FieldHelp(ViewerModel viewerModel) : base(viewerModel)
        {
        }

        /// <summary>
        /// Instantiates An instance for use in visual studio designer.
        /// </summary>
        public FieldHelp()
        {

        }

        protected override void CreateChildControls()
        {
            try
            {
                if (OverflowMode != Util.OverflowMode.Visible)
                {
                    // An overflow style is written only for non-default modes.
                    this.Style.Add(HtmlTextWriterStyle.Overflow, OverflowMode.ToString());
                }

                // Unlike Explanation, an unset or zero height writes no style, so the panel can
                // size itself.
                if (this.Height != Unit.Empty && this.Height.Value != 0)
                {
                    // The value is written in pixels whatever unit was set, so a 50% height
                    // becomes "50px".
                    this.Style.Add(HtmlTextWriterStyle.Height, this.Height.Value.ToString() + "px");
                }

                // An unset or zero width is likewise left out of the style.
                if (this.Width != Unit.Empty && this.Width.Value != 0)
                {
                    this.Style.Add(HtmlTextWriterStyle.Width, this.Width.Value.ToString() + "px");
                }

            }
            catch
            {
                RegisterException();
                throw;
            }

        }
    }
}
