namespace eDocument.Server.Administrator.User
{

    public partial class List
    {
        protected global::System.Web.UI.WebControls.Label lblMessage;

        protected global::System.Web.UI.WebControls.GridView grid;

        protected global::System.Web.UI.WebControls.Panel pnlWarn;

        protected global::System.Web.UI.WebControls.Button btnConfirmRemoveUser;

        protected global::System.Web.UI.WebControls.Button btnAbortRemoveUser;
    }
}
