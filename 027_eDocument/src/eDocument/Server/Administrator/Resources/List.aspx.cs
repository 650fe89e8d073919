/*
 * Lists all text categories sorted by caption in a grid, each with a link to the edit page that
 * fits it. Categories named PRIVACY go to EditPrivacy.aspx, HELP to EditHelp.aspx and any other to
 * Edit.aspx, each with the category id in the query string.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using Common.Logging;
using eDocument.Model;

namespace eDocument.Server.Administrator.Resources
{
    public partial class List : System.Web.UI.Page
    {
        private static readonly ILog Log = LogManager.GetLogger(typeof(List).FullName);

        protected void Page_Load(object sender, EventArgs e)
        {
            // An unauthorized user gets an empty page rather than a redirect.
            if (!Authorizor.IsAuthorized(false, false))
                return;

            // Bound only on first load; on postbacks the grid keeps its rows from view state.
            if (!IsPostBack)
                BindGrid();
        }
        
        private void BindGrid()
        {
            using (PriroroContext db = new PriroroContext())
            {
                // ResourceCategory here is the local class below, not the model entity, because a
                // type in the same namespace takes precedence over the using directive; EditUrl is
                // left empty by the projection.
                var rcQuery = db.ResourceCategory
                    .AsNoTracking()
                    .OrderBy(resourceCategory => resourceCategory.Caption)
                    .Select(resourceCategory => new ResourceCategory
                    {
                        Id = resourceCategory.Id,
                        Name = resourceCategory.Name,
                        Caption = resourceCategory.Caption
                    });

                var rc = rcQuery.ToList();

                foreach (var resourceCategory in rc)
                {
                    // Names are compared exactly, so other casings fall through to Edit.aspx.
                    // Example: Name "HELP" gives EditHelp.aspx?ResourceCategoryId= followed by the
                    // category's Guid.
                    if (resourceCategory.Name == "PRIVACY")
                        resourceCategory.EditUrl =
                            $"EditPrivacy.aspx?ResourceCategoryId={resourceCategory.Id}";

                    else if (resourceCategory.Name == "HELP")
                        resourceCategory.EditUrl =
                            $"EditHelp.aspx?ResourceCategoryId={resourceCategory.Id}";

                    else
                        resourceCategory.EditUrl =
                            $"Edit.aspx?ResourceCategoryId={resourceCategory.Id}";
                }

                gvResourceCategories.DataSource = rc;
                gvResourceCategories.DataBind();
            }
        }
    }

    /// <summary>
    /// Row shape for gvResourceCategories: the category's columns plus the computed EditUrl.
    /// </summary>
    class ResourceCategory
    {
        public Guid Id { get; set; }
        public string Name { get; set; }
        public string Caption { get; set; }
        public string EditUrl { get; set; }
    }
}
