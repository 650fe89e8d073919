namespace eDocument.Server.Administrator.eDocumentViewer
{
    public partial class List
    {
        protected global::System.Web.UI.WebControls.Button btnCreate;
        protected global::System.Web.UI.WebControls.DataGrid dgViewers;
        protected global::System.Web.UI.WebControls.Label lblMessage;
    }
}
