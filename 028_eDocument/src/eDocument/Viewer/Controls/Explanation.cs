namespace eDocument.Viewer.Controls
{
    using System.ComponentModel;

    using System.Web;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.Design;

    using System.Drawing.Design;

    using eDocument.Viewer.Model;

    using global::Common.Logging;

    /// <summary>
    /// Explanation is a placeholder for displaying an explanation to the current question.
    /// </summary>
    // designer source code
    [Designer("eDocument.Viewer.Controls.Designers.ExplanationDesign, eDocument.Viewer")]
    public class Explanation : ViewerPanel, INamingContainer
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(Explanation).FullName);

        /// <summary>
        /// Instantiates An Explanation instance with the given viewer model.
        /// </summary>
        /// <param name="viewerModel"></param>
        public Explanation(ViewerModel viewerModel) : base(viewerModel)
        {
        }

        /// <summary>
        /// New instance of an explanation. Used for visual designers.
        /// </summary>
        public Explanation()
        {
        }

        protected override void CreateChildControls()
        {
            try
            {
                // An overflow style is written only for non-default modes, so a Visible mode adds
                // no style entry.
                if (OverflowMode != Util.OverflowMode.Visible)
                {
                    this.Style.Add(HtmlTextWriterStyle.Overflow, OverflowMode.ToString());
                }

                // Both sizes are always written in pixels, whatever unit was set. An unset size
                // writes "0px".
                this.Style.Add(HtmlTextWriterStyle.Height, this.Height.Value.ToString() + "px");
                this.Style.Add(HtmlTextWriterStyle.Width, this.Width.Value.ToString() + "px");

            }
            catch
            {
                // The error is registered and then rethrown unchanged, so the caller still sees
                // the original exception.
                RegisterException();
                throw;
            }

        }

        
    }
}
