namespace eDocument.Server.Administrator.eDocumentTemplate
{
    public partial class Shared
    {
        protected global::System.Web.UI.WebControls.GridView gvSharedTemplates;

        protected global::System.Web.UI.WebControls.Panel pnlCopy;

        protected global::System.Web.UI.WebControls.HiddenField hiddenCopyTemplateVersionId;

        protected global::System.Web.UI.WebControls.Label Label3;

        protected global::System.Web.UI.WebControls.TextBox txtName;

        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;

        protected global::System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator2;

        protected global::System.Web.UI.WebControls.Label Label1;

        protected global::System.Web.UI.WebControls.TextBox txtFormID;

        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator3;

        protected global::System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator1;

        protected global::System.Web.UI.WebControls.Label Label2;

        protected global::System.Web.UI.WebControls.DropDownList ddlTemplateCategory;

        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator2;

        protected global::System.Web.UI.WebControls.TextBox txtCategoryInput;

        protected global::System.Web.UI.WebControls.Label Label4;

        protected global::System.Web.UI.WebControls.DropDownList ddlSecurityLevel;

        protected global::System.Web.UI.WebControls.Button btnCreate;

        protected global::System.Web.UI.WebControls.Label lblCreateMessage;

        protected global::System.Web.UI.WebControls.Panel pnlConfirm;

        protected global::System.Web.UI.WebControls.Label lblFormId;

        protected global::System.Web.UI.WebControls.Label lblFormName;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl spanIsDesignerEditable;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divDesignerEditLink;

        protected global::System.Web.UI.WebControls.HyperLink lnkFormDesigner;

        protected global::System.Web.UI.WebControls.HyperLink lnkFormAdmin;

        protected global::System.Web.UI.WebControls.Panel pnlError;

        protected global::System.Web.UI.WebControls.Label lblCreateTitleDialog;

        protected global::System.Web.UI.WebControls.Label lblCreateMessageDialog;
    }
}
