namespace eDocument.Server.Administrator.SuperUser
{
    public partial class ProcessLicenseChangeRequest
    {
        protected global::System.Web.UI.WebControls.Label lblCustomerName;
        protected global::System.Web.UI.WebControls.Label lblAdminUserEmail;
        protected global::System.Web.UI.WebControls.Label lblInstallationType;
        protected global::System.Web.UI.WebControls.Label lblCreatedOn;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divContactType;
        protected global::System.Web.UI.WebControls.Label lblContactType;
        protected global::System.Web.UI.WebControls.Label lblContactValue;
        protected global::System.Web.UI.WebControls.Label lblComment;
        protected global::System.Web.UI.WebControls.Label lblTemplatesCurrent;
        protected global::System.Web.UI.WebControls.Label lblTemplatesRequested;
        protected global::System.Web.UI.WebControls.Label lblTemplatesActual;
        protected global::System.Web.UI.WebControls.TextBox txtTemplatesGranted;
        protected global::System.Web.UI.WebControls.Label lblAdminCurrent;
        protected global::System.Web.UI.WebControls.Label lblAdminRequested;
        protected global::System.Web.UI.WebControls.Label lblAdminActual;
        protected global::System.Web.UI.WebControls.TextBox txtAdminGranted;
        protected global::System.Web.UI.WebControls.Label lblDesignersCurrent;
        protected global::System.Web.UI.WebControls.Label lblDesignersRequested;
        protected global::System.Web.UI.WebControls.Label lblDesignersActual;
        protected global::System.Web.UI.WebControls.TextBox txtDesignersGranted;
        protected global::System.Web.UI.WebControls.Label lblCaseCurrent;
        protected global::System.Web.UI.WebControls.Label lblCaseRequested;
        protected global::System.Web.UI.WebControls.Label lblCaseActual;
        protected global::System.Web.UI.WebControls.TextBox txtCaseGranted;
        protected global::eDocument.Server.Administrator.Consumer.AdditionalModules modulesNow;
        protected global::eDocument.Server.Administrator.Consumer.AdditionalModules modulesRequested;
        protected global::eDocument.Server.Administrator.Consumer.AdditionalModules modulesGranted;
        protected global::System.Web.UI.WebControls.TextBox txtCustomMessage;
        protected global::System.Web.UI.WebControls.Button btnReject;
        protected global::System.Web.UI.WebControls.Button btnAcceptRequest;
        protected global::System.Web.UI.WebControls.Button btnAcceptWithAdjustments;
    }
}
