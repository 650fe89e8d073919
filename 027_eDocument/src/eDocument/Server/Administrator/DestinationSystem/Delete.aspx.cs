/*
 * Code-behind for an ASP.NET page whose load handler does nothing; the page only declares its form
 * control.
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using eDocument.Model;

namespace eDocument.Server.Administrator.DestinationSystem
{
    public partial class Delete : System.Web.UI.Page
    {
        protected System.Web.UI.HtmlControls.HtmlForm form1;

        protected void Page_Load(object sender, System.EventArgs e)
        {
        }
    }
}
