namespace eDocument.Server.Administrator.Resources
{
    public partial class List
    {
        protected global::System.Web.UI.WebControls.GridView gvResourceCategories;
    }
}
