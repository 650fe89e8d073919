namespace eDocument.Server.Administrator.VapourClients
{
    public partial class List
    {
        protected global::System.Web.UI.WebControls.Button btnCreate;

        protected global::System.Web.UI.WebControls.Label lblMessage;

        protected global::System.Web.UI.WebControls.GridView grid;
    }
}
