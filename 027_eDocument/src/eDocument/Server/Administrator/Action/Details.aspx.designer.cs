namespace eDocument.Server.Administrator.Action
{
    public partial class Details
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    }
}
