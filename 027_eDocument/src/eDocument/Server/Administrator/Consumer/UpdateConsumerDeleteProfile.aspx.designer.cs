namespace eDocument.Server.Administrator.Consumer
{
    public partial class UpdateConsumerDeleteProfile
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::System.Web.UI.WebControls.Label lblConsumer;

        protected global::System.Web.UI.WebControls.TextBox txtLoggedIn_DeleteSaved;

        protected global::System.Web.UI.WebControls.TextBox txtLoggedIn_DeleteSubmitted;

        protected global::System.Web.UI.WebControls.TextBox txtAnonymous_DeleteSubmitted;

        protected global::System.Web.UI.WebControls.Button btnUpdate;

        protected global::System.Web.UI.WebControls.Label lblMessage;
    }
}
