namespace eDocument.Server.Administrator.Resources
{
    public partial class SystemTextEdit
    {
        protected global::System.Web.UI.WebControls.Label lblHeader;
        protected global::System.Web.UI.WebControls.Label lblMessage;
        protected global::System.Web.UI.WebControls.DropDownList ddlCultures;
        protected global::System.Web.UI.WebControls.GridView gvResourceKeys;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divNewText;
        protected global::System.Web.UI.WebControls.LinkButton btnNewText;
        protected global::System.Web.UI.WebControls.Panel pnlNewText;
        protected global::System.Web.UI.WebControls.Label lblNewTextInfo;
        protected global::System.Web.UI.WebControls.Label lblResourceKey;
        protected global::System.Web.UI.WebControls.TextBox txtResourceKey;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredfieldvalidatorKey;
        protected global::System.Web.UI.WebControls.Label lblResourceValue;
        protected global::System.Web.UI.WebControls.TextBox txtResourceValue;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredfieldvalidatorValue;
        protected global::System.Web.UI.WebControls.Button btnSetNewText;
    }
}
