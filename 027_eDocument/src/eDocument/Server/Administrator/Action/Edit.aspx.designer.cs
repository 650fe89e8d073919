namespace eDocument.Server.Administrator.Action
{
    public partial class Edit
    {
        protected global::System.Web.UI.WebControls.Button btnCreate;

        protected global::System.Web.UI.WebControls.Button btnAttach;

        protected global::System.Web.UI.WebControls.Label Label1;

        protected global::System.Web.UI.WebControls.TextBox txtActionName;

        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;

        protected global::eDocument.Server.Administrator.Action.EditProperties EditProperties1;

        protected global::eDocument.Server.Administrator.Action.EditResponseItems EditResponseItems1;

        protected global::System.Web.UI.WebControls.Label lblMessage;

        protected global::System.Web.UI.WebControls.Button btnUpdate;
    }
}
