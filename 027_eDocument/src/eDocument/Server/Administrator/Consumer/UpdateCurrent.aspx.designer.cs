namespace eDocument.Server.Administrator.Consumer
{
    public partial class UpdateCurrent
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm Form1;
    }
}
