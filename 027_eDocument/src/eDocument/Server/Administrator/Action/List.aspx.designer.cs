namespace eDocument.Server.Administrator.Action
{
    public partial class List
    {
        protected global::System.Web.UI.WebControls.Button btnCreate;

        protected global::System.Web.UI.WebControls.DataGrid dgActions;

        protected global::System.Web.UI.WebControls.Label lblMessage;
    }
}
