using System;
using System.Collections.Generic;
using System.Linq;
using eDocument.Model;

namespace eDocument.Server.BLL.AbstractionLayer
{
    sealed partial class GetCategoriesHandler
    {
        /// <summary>
        /// The categories a subscriber sees: those of the templates it owns and those of the templates it subscribes
        /// to, each once, ordered by caption.
        /// </summary>
        IEnumerable<Category> GetAvailableCategories(Guid customerId)
        {
            using (var db = DbFactory.CreateDbContext())
            {
                var templateIds = db.Templates.Where(t => t.CustomerId == customerId).Select(t => t.Id).ToList();
                templateIds.AddRange(db.Subscriptions.Where(s => s.SubscribedByCustomerId == customerId).Select(s => s.TemplateId));
                var categoryIds = db.TemplateOnCategory.Where(x => templateIds.Contains(x.TemplateId)).Select(x => x.CategoryId).ToList();
                return db.Category.AsNoTracking().Where(c => categoryIds.Contains(c.Id)).OrderBy(c => c.Caption).ToList();
            }
        }
    }
}
