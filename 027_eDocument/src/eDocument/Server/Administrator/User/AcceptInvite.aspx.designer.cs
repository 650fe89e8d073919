namespace eDocument.Server.Administrator.User
{
    public partial class AcceptInvite
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.Label lblMessage;
    }
}
