namespace eDocument.Server.Administrator.eDocumentTemplate
{
    public partial class TemplateCatalogEdit
    {
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl catalogHeader;
        protected global::System.Web.UI.WebControls.TextBox txtTemplateCatalogName;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator requiredName;
        protected global::System.Web.UI.WebControls.Button btnSave;
        protected global::System.Web.UI.WebControls.CheckBox checkIsSharedWithSeveral;
        protected global::System.Web.UI.WebControls.GridView gvTemplatesOnCatalog;
        protected global::System.Web.UI.WebControls.Button Button2;
    }
}
