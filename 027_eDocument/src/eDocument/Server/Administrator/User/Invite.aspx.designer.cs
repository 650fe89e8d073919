namespace eDocument.Server.Administrator.User
{

    public partial class Invite
    {
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divMaxUsers;

        protected global::System.Web.UI.WebControls.Label lblMaxAdminUsersReached;

        protected global::System.Web.UI.WebControls.Label lblMaxUserCount;

        protected global::System.Web.UI.WebControls.TextBox txtEmail;

        protected global::System.Web.UI.WebControls.RequiredFieldValidator Requiredfieldvalidator10;

        protected global::System.Web.UI.WebControls.CheckBox chkSuper;

        protected global::System.Web.UI.WebControls.CheckBox chkDesigner;

        protected global::System.Web.UI.WebControls.CheckBox chkDesigner2;

        protected global::System.Web.UI.WebControls.CheckBox chkIntegration;

        protected global::System.Web.UI.WebControls.CheckBox chkCase;

        protected global::System.Web.UI.WebControls.CheckBox chkVault;

        protected global::System.Web.UI.WebControls.Button btnInvite;

        protected global::System.Web.UI.WebControls.Label lblInviteStatus;
    }
}
