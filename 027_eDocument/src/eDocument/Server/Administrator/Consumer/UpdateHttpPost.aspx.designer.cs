namespace eDocument.Server.Administrator.Consumer
{
    public partial class UpdateHttpPost
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::System.Web.UI.WebControls.GridView gridResults;
    }
}
