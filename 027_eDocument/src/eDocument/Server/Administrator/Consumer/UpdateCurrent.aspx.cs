using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace eDocument.Server.Administrator.Consumer
{
    public partial class UpdateCurrent : System.Web.UI.Page
    {
        /// <summary>
        /// Forwards to the Update page for the logged-in consumer, keeping the browser address
        /// unchanged.
        /// </summary>
        protected void Page_Load(object sender, System.EventArgs e)
        {
            // Server.Transfer ends the current request, so nothing placed after this line runs.
            Server.Transfer("~/Consumer/Update.aspx?ConsumerID=" + SessionData.ConsumerID.ToString());
        }

        protected override void OnInit(EventArgs e)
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
    }
}
