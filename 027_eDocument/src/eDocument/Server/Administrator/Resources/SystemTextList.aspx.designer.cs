namespace eDocument.Server.Administrator.Resources
{
    public partial class SystemTextList
    {
        protected global::System.Web.UI.WebControls.GridView gvResourceCategories;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divSync;
        protected global::System.Web.UI.WebControls.LinkButton btnSyncResources;
        protected global::System.Web.UI.WebControls.Label lblSyncMessage;
        protected global::System.Web.UI.WebControls.GridView gvUserManuals;
    }
}
