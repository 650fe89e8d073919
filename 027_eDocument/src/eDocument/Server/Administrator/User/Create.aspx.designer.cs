namespace eDocument.Server.Administrator.User
{
    public partial class Create
    {
        protected global::System.Web.UI.WebControls.Panel registerUserPanel;
        protected global::System.Web.UI.WebControls.TextBox txtDisplayName;
        protected global::System.Web.UI.WebControls.TextBox txtEmail;
        protected global::System.Web.UI.WebControls.Label lblEmail;
        protected global::System.Web.UI.WebControls.TextBox txtPassword;
        protected global::System.Web.UI.WebControls.TextBox txtPasswordRepeat;
        protected global::System.Web.UI.WebControls.Label lblPasswordError;
        protected global::System.Web.UI.WebControls.Button btnCreate;
        protected global::System.Web.UI.WebControls.Label lblMessage;
    }
}
