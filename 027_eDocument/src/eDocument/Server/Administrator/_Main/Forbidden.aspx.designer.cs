namespace eDocument.Server.Administrator._Main
{
    public partial class Forbidden
    {
        protected global::System.Web.UI.WebControls.Panel pnlLoggedIn;

        protected global::System.Web.UI.WebControls.Label lblResource;

        protected global::System.Web.UI.WebControls.Label lblUser;

        protected global::System.Web.UI.WebControls.Label lblCustomer;

        protected global::System.Web.UI.WebControls.Label lblRoles;

        protected global::System.Web.UI.WebControls.Panel pnlAnon;

        protected global::System.Web.UI.WebControls.Label lblResourceAnon;

        protected global::System.Web.UI.WebControls.HyperLink lnkLogin;
    }
}
