namespace eDocument.Server.Administrator.ConsumerOnEDocumentTemplateCategory
{
    public partial class Create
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

        protected global::System.Web.UI.WebControls.Label Label3;

        protected global::System.Web.UI.WebControls.TextBox txtDescription;

        protected global::System.Web.UI.WebControls.Button btnCreate;

        protected global::System.Web.UI.WebControls.Label lblMessage;
    }
}
