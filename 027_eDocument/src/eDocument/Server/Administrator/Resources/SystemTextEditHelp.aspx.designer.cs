namespace eDocument.Server.Administrator.Resources
{
    public partial class SystemTextEditHelp
    {
        protected global::System.Web.UI.WebControls.Label lblMessage;
        protected global::System.Web.UI.WebControls.RadioButtonList rblCultures;
        protected global::System.Web.UI.WebControls.Label lblCurrentCulture;
        protected global::System.Web.UI.WebControls.TextBox txtTitle;
        protected global::System.Web.UI.WebControls.TextBox txtIngress;
        protected global::System.Web.UI.WebControls.Repeater repeaterHelpSections;
        protected global::System.Web.UI.WebControls.Button btnSave;
    }
}
