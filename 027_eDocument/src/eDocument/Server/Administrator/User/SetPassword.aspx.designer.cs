namespace eDocument.Server.Administrator.User
{
    public partial class SetPassword
    {
        protected global::System.Web.UI.WebControls.TextBox txtExistingPassword;

        protected global::System.Web.UI.WebControls.TextBox txtPassword;

        protected global::System.Web.UI.WebControls.Button btnUpdate;

        protected global::System.Web.UI.WebControls.Label lblErrorMessage;

        protected global::System.Web.UI.WebControls.Label lblOkMessage;
    }
}
