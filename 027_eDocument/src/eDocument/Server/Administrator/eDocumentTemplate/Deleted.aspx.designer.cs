namespace eDocument.Server.Administrator.eDocumentTemplate
{
    public partial class Deleted
    {
        protected global::System.Web.UI.WebControls.DataGrid dgTemplates;
        protected global::System.Web.UI.WebControls.Label lblMessage;
    }
}
