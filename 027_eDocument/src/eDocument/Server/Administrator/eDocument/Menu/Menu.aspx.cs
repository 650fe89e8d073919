/*
 * Picks the menu definition the panel bar loads for the administrator menu. The choice comes from
 * the IsMimelio flag on the shared configuration instance: menu.xml when the flag is set,
 * NonMimelioMenu.xml otherwise.
 */
using System;
using System.ComponentModel;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using eDocument.Server.Administrator.Common;

namespace eDocument.Server.Administrator.eDocument.Menu
{
	/// <summary>
	/// Summary description for Menu.
	/// </summary>
	public class Menu : System.Web.UI.Page
	{
		#region Webkontroller
		protected System.Web.UI.HtmlControls.HtmlForm Form1;
		protected Telerik.WebControls.RadPanelbar RadPanelbar6;
		#endregion

		protected void Page_Load(object sender, System.EventArgs e)
		{
			// The choice is made again on every load, postbacks included, so the file always
			// follows the flag's current value.
			if(ConfigurationSettings.Instance.IsMimelio)
			{
				RadPanelbar6.ContentFile = "menu.xml";
			}
			else
			{
				RadPanelbar6.ContentFile = "NonMimelioMenu.xml";
			}
		}

		#region Web Form Designer generated code
		override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN: This call is required by the ASP.NET Web Form Designer.
			//
			InitializeComponent();
			base.OnInit(e);
		}
		
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{    

		}
		#endregion
	}
}
