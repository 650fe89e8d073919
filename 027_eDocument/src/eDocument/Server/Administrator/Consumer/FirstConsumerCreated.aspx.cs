/*
 * Shown after the first consumer of a new installation is saved; its code does nothing on load.
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using eDocument.Server.Administrator.eDocument.Server.Services;

namespace eDocument.Server.Administrator.Consumer {
	/// <summary>
	/// Summary description for FirstConsumerCreated.
	/// </summary>
	public class FirstConsumerCreated : System.Web.UI.Page	{
		protected System.Web.UI.HtmlControls.HtmlForm form1;

		protected void Page_Load(object sender, System.EventArgs e) {
		}
	}
}
