namespace eDocument.Server.Administrator.User
{
    public partial class Search
    {
        protected global::System.Web.UI.WebControls.TextBox txtSearch;
        protected global::System.Web.UI.WebControls.Button btnSearch;
        protected global::System.Web.UI.WebControls.GridView gridTemplates;
        protected global::System.Web.UI.WebControls.Label lblNoForms;
        protected global::System.Web.UI.WebControls.GridView gridUsers;
        protected global::System.Web.UI.WebControls.Label lblNoUsers;
    }
}
