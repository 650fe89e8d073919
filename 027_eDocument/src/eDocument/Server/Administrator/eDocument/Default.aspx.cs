/*
 * An empty administrator page: the load handler and the designer initialization do nothing, so a
 * request returns only the page's markup.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace eDocument.Server.Administrator.eDocument
{
	public class _Default : System.Web.UI.Page
	{
		#region Web Form Controls
		protected System.Web.UI.HtmlControls.HtmlForm Form1;
		#endregion

		protected void Page_Load(object sender, System.EventArgs e)
		{
		}

		#region Web Form Designer generated code
		override protected void OnInit(EventArgs e)
		{
			InitializeComponent();
			// The base OnInit runs after InitializeComponent, so any handlers wired there are in
			// place when Init fires.
			base.OnInit(e);
		}

		private void InitializeComponent()
		{

		}
		#endregion
	}
}
