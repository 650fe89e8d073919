namespace eDocument.Server.Administrator.eDocumentTemplate
{
    public partial class Create
    {
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divMaxTemplateCountReached;
        protected global::System.Web.UI.WebControls.Label lblMaxTemplatesReached;
        protected global::System.Web.UI.WebControls.Label lblMaxTemplateCount;
        protected global::System.Web.UI.WebControls.Label Label7;
        protected global::System.Web.UI.WebControls.TextBox txtName;
        protected global::System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator1;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator6;
        protected global::System.Web.UI.WebControls.Label Label12;
        protected global::System.Web.UI.WebControls.TextBox txtFormID;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator4;
        protected global::System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator2;
        protected global::System.Web.UI.WebControls.Label Label8;
        protected global::System.Web.UI.WebControls.CheckBox checkActive;
        protected global::System.Web.UI.WebControls.Label Label11;
        protected global::System.Web.UI.HtmlControls.HtmlInputFile fleDocumentBinary;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator Requiredfieldvalidator3;
        protected global::System.Web.UI.WebControls.Label Label9;
        protected global::System.Web.UI.WebControls.DropDownList ddlTemplateCategory;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator2;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divBox;
        protected global::System.Web.UI.WebControls.Label Label5;
        protected global::System.Web.UI.WebControls.Label lblBoxAsterisk;
        protected global::System.Web.UI.WebControls.DropDownList ddlBox;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator requiredBox;
        protected global::System.Web.UI.WebControls.DropDownList ddlSecurityLevel;
        protected global::System.Web.UI.WebControls.Label Label15;
        protected global::System.Web.UI.WebControls.TextBox txtInstanceName;
        protected global::System.Web.UI.WebControls.Label Label3;
        protected global::System.Web.UI.WebControls.TextBox txtFromDate;
        protected global::System.Web.UI.WebControls.CompareValidator CompareValidator1;
        protected global::System.Web.UI.WebControls.Label Label4;
        protected global::System.Web.UI.WebControls.TextBox txtToDate;
        protected global::System.Web.UI.WebControls.CompareValidator CompareValidator2;
        protected global::System.Web.UI.WebControls.DropDownList ddlVisibility;
        protected global::System.Web.UI.WebControls.Label lblMimelioBlankett;
        protected global::System.Web.UI.WebControls.DropDownList ddlMimelioBlankett;
        protected global::System.Web.UI.WebControls.HyperLink HyperLink7;
        protected global::System.Web.UI.WebControls.Label Label2;
        protected global::System.Web.UI.WebControls.TextBox txtComment;
        protected global::System.Web.UI.WebControls.TextBox txtReturnUrlSubmit;
        protected global::System.Web.UI.WebControls.TextBox txtReturnUrlSave;
        protected global::System.Web.UI.WebControls.TextBox txtReturnUrlAbort;
        protected global::System.Web.UI.WebControls.Button btnCreate;
        protected global::System.Web.UI.WebControls.Label lblMessage;
    }
}
