namespace eDocument.Server.Administrator.ConsumerOnEDocumentTemplateCategory
{
    public partial class List
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm Form1;

        protected global::System.Web.UI.WebControls.DataGrid dgConsumerOnEDocumentTemplateCategory;

        protected global::System.Web.UI.WebControls.Label lblMessage;
    }
}
