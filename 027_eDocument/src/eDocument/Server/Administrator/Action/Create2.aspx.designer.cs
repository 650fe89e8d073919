namespace eDocument.Server.Administrator.Action
{
    public partial class Create2
    {
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl content;
        protected EditProperties EditProperties1;
        protected EditResponseItems EditResponseItems1;
        protected global::System.Web.UI.WebControls.Button btnCreate;
        protected global::System.Web.UI.WebControls.Label lblMessage;
    }
}
