namespace eDocument.Server.Administrator.DestinationSystem
{
    public partial class Edit
    {
        protected global::System.Web.UI.WebControls.Label lblSystemName;
        protected global::System.Web.UI.WebControls.TextBox txtName;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
        protected global::System.Web.UI.WebControls.CheckBox chkIsGlobal;
        protected global::System.Web.UI.WebControls.Label Label5;
        protected global::System.Web.UI.WebControls.Button btnUpdate;
        protected global::System.Web.UI.WebControls.DropDownList ddlProcess;
        protected global::System.Web.UI.WebControls.Button btnAddProcess;
        protected global::System.Web.UI.WebControls.GridView gridProcess;
        protected global::System.Web.UI.WebControls.DropDownList ddlXsl;
        protected global::System.Web.UI.WebControls.Button btnAddXsl;
        protected global::System.Web.UI.WebControls.GridView gridXsl;
    }
}
