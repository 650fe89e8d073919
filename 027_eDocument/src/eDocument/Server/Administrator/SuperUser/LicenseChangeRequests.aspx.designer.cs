namespace eDocument.Server.Administrator.SuperUser
{
    public partial class LicenseChangeRequests
    {
        protected global::System.Web.UI.WebControls.GridView grid;
    }
}
