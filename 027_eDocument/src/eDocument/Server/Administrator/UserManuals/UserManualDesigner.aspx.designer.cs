namespace eDocument.Server.Administrator.UserManuals
{
    public partial class UserManualDesigner
    {
        protected global::System.Web.UI.WebControls.Label lblMessage;

        protected global::System.Web.UI.WebControls.LinkButton btnCreateUsermanual;

        protected global::System.Web.UI.WebControls.Button btnSaveTop;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl lblTitle;

        protected global::System.Web.UI.WebControls.TextBox txtTitle;

        protected global::System.Web.UI.WebControls.Repeater repeaterGroups;

        protected global::System.Web.UI.WebControls.Button btnSave;
    }
}
