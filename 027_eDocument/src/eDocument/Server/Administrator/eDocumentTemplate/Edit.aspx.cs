using System.Collections.Generic;
using System.Linq;
using eDocument.Model;

namespace eDocument.Server.Administrator.eDocumentTemplate
{
    /// <summary>
    /// Editing a template's settings; the category choices it offers are the session customer's
    /// categories, which the create and copy pages offer too.
    /// </summary>
    public partial class Edit : System.Web.UI.Page
    {
        public static List<Category> GetCategories()
        {
            using (var context = new PriroroContext())
            {
                return context.Category.AsNoTracking()
                    .Where(c => c.CustomerId == SessionData.ConsumerID)
                    .OrderBy(c => c.Caption)
                    .ToList();
            }
        }
    }
}
