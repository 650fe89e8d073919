namespace eDocument.Server.Administrator.Consumer
{
    public partial class CustomerAdministration
    {
        protected global::System.Web.UI.WebControls.Label lblCustomerName;
        protected global::System.Web.UI.WebControls.Label Label8;
        protected global::System.Web.UI.WebControls.RadioButtonList rblInstallationType;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator3;
        protected global::System.Web.UI.WebControls.Label Label36;
        protected CultureChooser CultureChooser1;
        protected AdditionalModules additionalModules;
        protected global::System.Web.UI.WebControls.Label Label23;
        protected global::System.Web.UI.WebControls.CheckBox checkIsActiveLicense;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divLicenseKey;
        protected global::System.Web.UI.WebControls.Label Label1912;
        protected global::System.Web.UI.WebControls.TextBox txtLicenseKey;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator2;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divMachineName;
        protected global::System.Web.UI.WebControls.Label Label12;
        protected global::System.Web.UI.WebControls.TextBox txtMachineName;
        protected global::System.Web.UI.WebControls.Button btnClearLicenseMachineName;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divMaxDesigners2;
        protected global::System.Web.UI.WebControls.Label Label1;
        protected global::System.Web.UI.WebControls.TextBox txtLicenseMaxDesigner2AdminUserCount;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divMaxOrgs;
        protected global::System.Web.UI.WebControls.Label Label11;
        protected global::System.Web.UI.WebControls.TextBox txtLicenseMaxOrganizationCount;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator5;
        protected global::System.Web.UI.WebControls.Label Label17;
        protected global::System.Web.UI.WebControls.TextBox txtLicenseMaxAdminUserCount;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator6;
        protected global::System.Web.UI.WebControls.Label Label20;
        protected global::System.Web.UI.WebControls.TextBox txtLicenseMaxDesignerAdminUserCount;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator8;
        protected global::System.Web.UI.WebControls.Label Label21;
        protected global::System.Web.UI.WebControls.TextBox txtLicenseMaxPriroroCaseAdminUserCount;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator9;
        protected global::System.Web.UI.WebControls.Label Label19;
        protected global::System.Web.UI.WebControls.TextBox txtLicenseMaxActiveFormsCount;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator7;
        protected global::System.Web.UI.WebControls.Label Label24;
        protected global::System.Web.UI.WebControls.CheckBox checkIsPrivate;
        protected global::System.Web.UI.WebControls.GridView gvCatalogList;
        protected global::System.Web.UI.WebControls.Panel pnlWarn;
        protected global::System.Web.UI.WebControls.Button btnAbortSave;
        protected global::System.Web.UI.WebControls.Button btnConfirmSave;
        protected global::System.Web.UI.WebControls.Panel pnlConfirmSave;
        protected global::System.Web.UI.WebControls.Button btnOk;
        protected global::System.Web.UI.WebControls.Label lblMessage;
        protected global::System.Web.UI.WebControls.Label lblError;
        protected global::System.Web.UI.WebControls.Panel pnlAddTemplatesModalPopup;
        protected global::System.Web.UI.WebControls.GridView gvTemplateListPopup;
        protected global::System.Web.UI.WebControls.Button btnAddTemplatesSave;
        protected global::System.Web.UI.WebControls.Repeater repeaterSingleSubscriptions;
        protected global::System.Web.UI.WebControls.LinkButton btnEditSingleTemplates;
        protected global::System.Web.UI.WebControls.Button btnSave;
    }
}
