namespace eDocument.Server.Administrator.ConsumerOnEDocumentTemplateCategory
{
    public partial class Edit
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm Form1;

        protected global::System.Web.UI.WebControls.Label Label1;

        protected global::System.Web.UI.WebControls.DropDownList ddlConsumer;

        protected global::System.Web.UI.WebControls.HyperLink Hyperlink1;

        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;

        protected global::System.Web.UI.WebControls.Label Label9;

        protected global::System.Web.UI.WebControls.DropDownList ddlTemplateCategory;

        protected global::System.Web.UI.WebControls.HyperLink Hyperlink5;

        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator2;

        protected global::System.Web.UI.WebControls.Label Label4;

        protected global::System.Web.UI.WebControls.TextBox txtCaption;

        protected global::System.Web.UI.WebControls.HyperLink Hyperlink2;

        protected global::System.Web.UI.WebControls.Label Label5;

        protected global::System.Web.UI.WebControls.TextBox txtImageUrl;

        protected global::System.Web.UI.WebControls.HyperLink Hyperlink3;

        protected global::System.Web.UI.WebControls.Label Comment;

        protected global::System.Web.UI.WebControls.TextBox txtComment;

        protected global::System.Web.UI.WebControls.Button btnUpdate;

        protected global::System.Web.UI.WebControls.Label lblMessage;
    }
}
