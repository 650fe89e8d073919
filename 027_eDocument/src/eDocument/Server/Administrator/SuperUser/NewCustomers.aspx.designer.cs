namespace eDocument.Server.Administrator.SuperUser
{
    public partial class NewCustomers
    {
        protected global::System.Web.UI.WebControls.GridView grid;
    }
}
