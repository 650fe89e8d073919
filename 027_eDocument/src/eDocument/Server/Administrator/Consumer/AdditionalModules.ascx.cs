/*
 * Wraps a checkbox list of modules so a host page can fill or read its items and switch it off.
 * Enabled starts true and is applied on each load.
 */
using System;
using System.Web.UI.WebControls;

namespace eDocument.Server.Administrator.Consumer
{
    public partial class AdditionalModules : System.Web.UI.UserControl
    {
        public AdditionalModules()
        {
            Enabled = true;
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            cblAdditionalModules.Enabled = Enabled;
        }

        public bool Enabled { get; set; }

        public ListItemCollection Items
        {
            get { return cblAdditionalModules.Items; }
        }
    }
}
