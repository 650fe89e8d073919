namespace eDocument.Server.Administrator.AbortedInstance
{
    public partial class List
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::System.Web.UI.WebControls.GridView gridAbortedInstance;

        protected global::System.Web.UI.WebControls.Button btnRunAll;
    }
}
