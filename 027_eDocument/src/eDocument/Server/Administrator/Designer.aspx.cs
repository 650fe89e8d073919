using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using Newtonsoft.Json;


namespace eDocument.Server.Administrator
{
    public class Designer : System.Web.UI.Page
    {
		protected void Page_Load(object sender, System.EventArgs e)
		{
            // Authentication is fully checked, and the password is not required in session. A
            // denied check normally redirects inside IsAuthorized.
            if (!Authorizor.IsAuthorized(false, false))
            {
                Response.Redirect("~/Forbidden.aspx");
            }
        }

        #region Web Form Designer generated code
        /// <summary>
        /// Runs component setup before the base OnInit, in the order the Web Forms designer
        /// expects.
        /// </summary>
        override protected void OnInit(EventArgs e)
        {
            //
            // CODEGEN: This call is required by the ASP.NET Web Form Designer.
            //
            InitializeComponent();
            base.OnInit(e);
        }

        /// <summary>
        ///		Required method for Designer support - do not modify
        ///		the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {

        }
        #endregion
    }
}
