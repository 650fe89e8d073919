/*
 * Sends every request on to ~/_Main/Index3.aspx and keeps the incoming query string.
 */
using System;

namespace eDocument.Server.Administrator
{
	public class Index : System.Web.UI.Page
	{
		protected void Page_Load(object sender, EventArgs e)
		{
            // Passing false lets the page lifecycle finish rather than ending the response at
            // once.
            Response.Redirect("~/_Main/Index3.aspx?" + Request.QueryString?.ToString(), false);
        }

        protected override void OnInit(EventArgs e)
        {
            this.InitializeComponent();
            base.OnInit(e);
        }

        private void InitializeComponent(){ }
    }
}
