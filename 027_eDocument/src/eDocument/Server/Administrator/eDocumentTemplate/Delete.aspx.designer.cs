namespace eDocument.Server.Administrator.eDocumentTemplate
{
    public partial class Delete
    {
        protected global::System.Web.UI.WebControls.HyperLink lnkTemplate;
        protected global::System.Web.UI.WebControls.Label lblMessage;
        protected global::System.Web.UI.WebControls.GridView gridSubscriptions;
        protected global::System.Web.UI.WebControls.Label lblNotInUse;
        protected global::System.Web.UI.WebControls.Button btnDelete;
    }
}
