using System;
using eDocument.Model;
using System.Linq;
using eDocument.Core.Web;
using System.Web.UI.WebControls;

namespace eDocument.Server.Administrator.VapourClients
{
	public partial class Edit : System.Web.UI.Page
	{
		protected void Page_Load(object sender, EventArgs e)
		{
			if (!Authorizor.IsAuthorized(false, false))
				return;

			if (!IsPostBack)
			{
				// A missing or malformed id query value throws here, and Single throws if no
				// client has that id.
				var id = new Guid(Request.QueryString["id"]);

				using (var context = new PriroroContext())
				{
					var client = context.VapourClients.Single(c => c.Id == id);
					txtName.Text = client.Name;
				}
			}
		}

		protected void btnUpdate_OnClick(object sender, EventArgs e)
		{
			var id = new Guid(Request.QueryString["id"]);

			using (var context = new PriroroContext())
			{
				var client = context.VapourClients.Single(c => c.Id == id);
				// Single expects exactly one form box per client; the form box takes the same
				// trimmed name so both stay in step.
				var formbox = context.FormBoxes.Single(f => f.VapourClientId == client.Id);

				client.Name = txtName.Text.Trim();
				formbox.Name = txtName.Text.Trim();

				context.SaveChanges();

				// Back to the clients' list, which shows the client. Passing false keeps the request
				// running instead of aborting the thread inside the using block.
				Response.Redirect("List.aspx", false);
			}
		}
	}
}
