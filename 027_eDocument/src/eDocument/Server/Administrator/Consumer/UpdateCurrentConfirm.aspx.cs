/*
 * Confirmation page reached after Update saves the session's own consumer record; the code-behind
 * has no logic beyond the designer's OnInit and InitializeComponent hookup.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace eDocument.Server.Administrator.Consumer
{
    public partial class UpdateCurrentConfirm : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }

        protected override void OnInit(EventArgs e)
        {
            InitializeComponent();
            base.OnInit(e);
        }

        private void InitializeComponent()
        {

        }
    }
}
