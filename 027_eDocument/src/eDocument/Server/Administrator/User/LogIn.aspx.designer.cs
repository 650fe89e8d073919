namespace eDocument.Server.Administrator.User
{
    public partial class LogIn
    {
        protected global::System.Web.UI.WebControls.TextBox txtUsername;

        protected global::System.Web.UI.WebControls.TextBox txtPassword;

        protected global::System.Web.UI.WebControls.Button btnLogIn;

        protected global::System.Web.UI.WebControls.Label lblMessage;
    }
}
