/*
 * Lists the template catalogs created by the current consumer and lets a super administrator add
 * new ones by name. Page_Load first requires the general authorization check, then an admin user
 * matching the signed-in identity with IsSuperAdmin set, then a session customer flagged
 * IsSystemSourceCustomer. Only after all three pass does it bind the grid on the first request.
 * BindGrid projects catalogs into Catalogs rows and fills each row's Number with its template
 * count. btnCreateTemplateCatalog_Click stores a new catalog unless the same consumer already has
 * one with that name, then rebinds so the new row appears.
 */
using System;
using System.Data.Entity;
using System.Linq;
using eDocument.Model;

namespace eDocument.Server.Administrator.eDocumentTemplate
{
	/// <summary>
	/// Row shape with a template, its category name and a form id.
	/// </summary>
	internal class TemplateWithCategory
	{
		public Guid templateId { get; set; }
		public string templateName { get; set; }
		public string categoryName { get; set; }
		public string formId { get; set; }
	}
	public class TemplateCatalogList : System.Web.UI.Page
    {
		protected System.Web.UI.WebControls.TextBox txtTemplateCatalogName;
		protected System.Web.UI.WebControls.Button btnCreateTemplateCatalog;
		protected System.Web.UI.WebControls.RequiredFieldValidator requiredName;
		protected System.Web.UI.WebControls.Label lblMessage;
		protected System.Web.UI.WebControls.GridView gvTemplateCatalogList;

        protected void Page_Load(object sender, EventArgs e)
        {
			if (!Authorizor.IsAuthorized())
			{
				Response.Redirect("~/Forbidden.aspx");
			}

			using (var ctx = new PriroroContext())
			{
				// Single throws if no admin user or several share this username, so an unknown
				// identity fails here before the IsSuperAdmin check.
				var consumer = ctx.AdminUsers.Single(u => u.Username == System.Web.HttpContext.Current.User.Identity.Name);
				if (!consumer.IsSuperAdmin)
				{
					Response.Redirect("~/Forbidden.aspx");
				}

				// The session's ConsumerID must match exactly one customer, or Single throws.
				var leverandor = ctx.Customers.Single(c => c.Id == SessionData.ConsumerID);
				if (!leverandor.IsSystemSourceCustomer)
				{
					Response.Redirect("~/Forbidden.aspx?reason=mustBeIsSystemSourceCustomer");
					return;
				}
			}

            if (!IsPostBack)
                BindGrid();
        }

		private void BindGrid()
		{
			using (var ctx = new PriroroContext())
			{
				// The query only builds SQL here; nothing runs until ToList below.
				var templateCatalogs = ctx.TemplateCatalog.AsNoTracking()
					.Where(templateCatalog =>
						templateCatalog.CreatedByConsumerId == SessionData.ConsumerID)
					.OrderBy(templateCatalog => templateCatalog.Name)
					.Select(templateCatalog => new Catalogs()
					{
						Id = templateCatalog.Id,
						CreatedByConsumerId = templateCatalog.CreatedByConsumerId,
						Name = templateCatalog.Name,
					});

				var Catalogs = templateCatalogs.AsNoTracking().ToList();
				
				// Each row costs one extra COUNT query, so three catalogs mean one list query plus
				// three counts. Number stays 0 for a catalog that has no templates.
				foreach (var catalog in Catalogs)
				{
					var templateOnCatalog = ctx.TemplateOnTemplateCatalog;
					catalog.Number = templateOnCatalog.Count(t => t.TemplateCatalogId == catalog.Id);
				}
				
				gvTemplateCatalogList.DataSource = Catalogs;
				gvTemplateCatalogList.DataBind();
			}
		}

		protected void btnCreateTemplateCatalog_Click(object sender, EventArgs e)
        {
            var catalogName = txtTemplateCatalogName.Text.Trim();
            using (var ctx = new PriroroContext())
			{
				// Duplicate names are checked only within the current consumer's catalogs; another
				// consumer may use the same name.
				var catalog = ctx.TemplateCatalog.FirstOrDefault(tc => tc.Name == catalogName && tc.CreatedByConsumerId == SessionData.CurrentConsumer.Id);

				if (catalog != null)
				{
					lblMessage.Text = "Skjemakatalog med navn '" + catalogName + "' finnes allerede. Velg et annet navn.";
					return;
				}
				
				var templateCatalog = new TemplateCatalog();

				templateCatalog.Id = Guid.NewGuid();
				templateCatalog.Name = catalogName;
				templateCatalog.CreatedByConsumerId = SessionData.CurrentConsumer.Id;
				ctx.TemplateCatalog.Add(templateCatalog);
				
				ctx.SaveChanges();
			}
			// Rebinding after the save shows the new catalog, because Page_Load skips binding on
			// postbacks.
			BindGrid();
		}
    }

	/// <summary>
	/// One grid row: a catalog's id, owner and name, with Number set afterwards to how many
	/// templates are linked to it.
	/// </summary>
	internal class Catalogs
	{
		public Guid Id { get; set; }
		public Guid CreatedByConsumerId { get; set; }
		public string Name { get; set; }
		public int Number { get; set; }
	}
}
