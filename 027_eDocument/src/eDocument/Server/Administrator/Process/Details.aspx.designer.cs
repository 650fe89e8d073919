namespace eDocument.Server.Administrator.Process
{
	public partial class Details
	{
		protected global::System.Web.UI.WebControls.Label Label5;
		protected global::System.Web.UI.WebControls.Label lblName;
		protected global::System.Web.UI.WebControls.Label Label2;
		protected global::System.Web.UI.WebControls.Label lblComment;
		protected global::System.Web.UI.WebControls.Label Label4;
		protected global::System.Web.UI.WebControls.Label lblRestartAbortedProcessInterval;
		protected global::System.Web.UI.WebControls.Label Label1;
		protected global::System.Web.UI.WebControls.Label lblCreated;
		protected global::System.Web.UI.WebControls.Label lblCustomerName;
		protected global::System.Web.UI.WebControls.Button btnShowProcessOnSubscription;
		protected global::System.Web.UI.WebControls.HyperLink Hyperlink8;
		protected global::System.Web.UI.WebControls.Button btnEdit;
		protected global::System.Web.UI.WebControls.GridView dgActions;
		protected global::System.Web.UI.WebControls.Label lblNoActionsMessage;
		protected global::System.Web.UI.WebControls.Button btnAttach;
		protected global::System.Web.UI.HtmlControls.HtmlGenericControl headerTemlates;
		protected global::System.Web.UI.WebControls.GridView gridTemplates;
		protected global::System.Web.UI.HtmlControls.HtmlGenericControl headerSystems;
		protected global::System.Web.UI.WebControls.GridView gridSystem;
		protected global::System.Web.UI.WebControls.Label lblMessage;
	}
}
