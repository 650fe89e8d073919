/*
 * Lists every text category with a link to the editor that fits it, lists the user manuals, and
 * offers a button that synchronizes base resources. Only a super administrator of the system
 * source customer gets past Page_Load's checks. Both grids are bound on the first request only;
 * later postbacks keep them from view state.
 */
using eDocument.Server.Administrator.ApiAdmin;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Common.Logging;
using eDocument.Model;
using Newtonsoft.Json.Linq;

namespace eDocument.Server.Administrator.Resources
{
    using Util = global::eDocument.Server.Administrator.ApiAdmin.Util;

    public partial class SystemTextList : Page
    {
        private static readonly ILog Log = LogManager.GetLogger(typeof(SystemTextList).FullName);
        protected void Page_Load(object sender, EventArgs e)
        {
            // An unauthorized request returns here without a redirect, leaving the page unbound.
            if (!Authorizor.IsAuthorized(false, false))
                return;

            using (var ctx = new PriroroContext())
            {
                Customer customer = ctx.Customers.Single(c => c.Id == SessionData.ConsumerID);
                AdminUser adminUser = ctx.AdminUsers.Single(u => u.Username == this.User.Identity.Name);

                // Response.Redirect ends the response for anyone else.
                if (!customer.IsSystemSourceCustomer || !adminUser.IsSuperAdmin)
                    Response.Redirect("~/Forbidden.aspx");
            }

            // The sync section is hidden when the request arrives on one specific host name.
            if (Request.Url.Host == "control.formsite.example")
                divSync.Visible = false;

            if (!IsPostBack)
                BindGrid();

        }

        private void BindGrid()
        {
            using (var ctx = new PriroroContext())
            {
                // Sorted by caption; only id, name and caption are read.
                IQueryable<ResourceCategory> resourceCategories = ctx.ResourceCategory.AsNoTracking().OrderBy(resourceCategory => resourceCategory.Caption)
                    .Select(resourceCategory => new ResourceCategory()
                    {
                        Id = resourceCategory.Id,
                        Name = resourceCategory.Name,
                        Caption = resourceCategory.Caption
                    });

                List<ResourceCategory> resCatlist = resourceCategories.ToList();

                foreach (ResourceCategory item in resCatlist)
                {
                    // The category name picks the editor: PRIVACY and HELP get their own pages and
                    // any other name gets SystemTextEdit.aspx. For a HELP category with id X the
                    // link is SystemTextEditHelp.aspx?ResourceCategoryId=X.
                    if (item.Name == "PRIVACY")
                        item.EditUrl = string.Format("SystemTextEditPrivacy.aspx?ResourceCategoryId={0}", item.Id);
                    else if (item.Name == "HELP")
                        item.EditUrl = string.Format("SystemTextEditHelp.aspx?ResourceCategoryId={0}", item.Id);
                    else
                        item.EditUrl = string.Format("SystemTextEdit.aspx?ResourceCategoryId={0}", item.Id);
                }


                this.gvResourceCategories.DataSource = resCatlist;
                this.gvResourceCategories.DataBind();
                
                // The manuals grid has one fixed entry.
                JArray userManuals = new JArray();
                
                userManuals.Add(new JObject(new JProperty("Name", "Designer"), new JProperty("Url", "../UserManuals/UserManualDesigner.aspx")));

                this.gvUserManuals.DataSource = userManuals;
                this.gvUserManuals.DataBind();
            }
        }

        protected void btnSyncResources_Click(object sender, EventArgs e)
        {            
            try
            {
                // Any exception is caught and shown with its message on a red background instead
                // of failing the page.
                Util.UpdateBaseResources();
                lblSyncMessage.Text = "Synkronisering av tekster utført.";
                lblSyncMessage.Visible = true;
            }
            catch (Exception ex)
            {
                lblSyncMessage.Text = "Synkronisering av tekster feilet." + ex.Message;
                lblSyncMessage.BackColor = System.Drawing.Color.Red;
                lblSyncMessage.Visible = true;
            }            
        }
    }
}
