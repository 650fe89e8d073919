using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.UI;
using System.Web.UI.WebControls;
using eDocument.Model;
using eDocument.Server.Administrator;

namespace eDocument.Server.Administrator.InstanceWithNoProcess
{
    using Subscription = global::eDocument.Model.Subscription;
    public partial class List : Page
    {
        protected GridView dgInstanceWithNoProcess;
        protected Label lblMessage;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!Authorizor.IsAuthorized(false, false))
            {
                Response.Redirect("~/Forbidden.aspx");
            }

            lblMessage.Text = string.Empty;

            BindGrid();
        }

        protected override void OnInit(EventArgs e)
        {
            InitializeComponent();
            base.OnInit(e);
        }

        private void InitializeComponent()
        {
        }

        protected void dgInstanceWithNoProcess_OnRowDataBound(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType != DataControlRowType.DataRow)
                return;

            var entry = (InstanceWithNoProcess)e.Row.DataItem;
            if (entry == null || entry.Subscription == null) return;
            var processLink = (HyperLink)e.Row.Cells[3].Controls[0];
            if (entry.Subscription.DestinationSystemId.HasValue)
            {
                processLink.Enabled = true;
                return;
            }

            using (var db = new PriroroContext())
            {
                var found = db.ProcessesOnSubscriptions.Any(s => s.SubscriptionId == entry.Subscription.Id);
                if (found)
                {
                    processLink.Enabled = true;
                    return;
                }
            }

            processLink.Enabled = false;
            processLink.Text = "Ingen prosess er registrert";


        }
    }

    public class InstanceWithNoProcess
    {
        public Guid InstanceId { get; set; }
        public string InstanceRefId { get; set; }
        public DateTime SubmittedOn { get; set; }
        public string TemplateName { get; set; }
        public Guid TemplateId { get; set; }
        public int AbortedCount { get; set; }
        public int ExecutedCount { get; set; }
        public Subscription Subscription { get; set; }
    }
}
