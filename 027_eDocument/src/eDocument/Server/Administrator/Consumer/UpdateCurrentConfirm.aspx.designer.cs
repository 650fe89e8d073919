namespace eDocument.Server.Administrator.Consumer
{
    public partial class UpdateCurrentConfirm
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm Form1;
    }
}
