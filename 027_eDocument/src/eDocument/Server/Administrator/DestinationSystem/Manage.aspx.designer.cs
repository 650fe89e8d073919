namespace eDocument.Server.Administrator.DestinationSystem
{
    public partial class Manage
    {
        protected global::System.Web.UI.WebControls.TextBox txtDestinationSystemName;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator requiredName;
        protected global::System.Web.UI.WebControls.TextBox txtDestionationSystemDescription;
        protected global::System.Web.UI.WebControls.Button btnCreateDestinationSystem;
        protected global::System.Web.UI.WebControls.GridView gridDestionationSystems;
    }
}
