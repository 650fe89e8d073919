namespace eDocument.Server.Administrator.AbortedProcess
{
    public partial class Details
    {
        protected global::System.Web.UI.WebControls.Label lblProcessName;

        protected global::System.Web.UI.WebControls.DataGrid dgAbortedProcess;

        protected global::System.Web.UI.WebControls.Label lblNoAbortedProcessMessage;

        protected global::System.Web.UI.WebControls.Label lblAbortedProcessCount;

        protected global::System.Web.UI.WebControls.Label lblMessage;

        protected global::System.Web.UI.WebControls.Button btnRefresh;

        protected global::System.Web.UI.WebControls.Button btnResumeAll;

        protected global::System.Web.UI.WebControls.Button btnRestartAll;

        protected global::System.Web.UI.WebControls.Button btnCancelAll;
    }
}
