/*
 * Reads, checks and deletes response item types and resolves them for an action, either through
 * link rows or through the CLR types listed on an ActionAttribute. Each method uses its own
 * context, so entities returned by one call are not tracked by another. IsInUse is a separate
 * check, and Delete does not call it itself.
 */
using eDocument.Api.Common;
using eDocument.Core.Actions;
using eDocument.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace eDocument.Server.BLL
{
    public class ResponseItemTypeRepository : IApiService
    {
        private readonly IDbFactory _dbFactory;

        public ResponseItemTypeRepository(IDbFactory dbFactory)
        {
            _dbFactory = dbFactory;
        }

        public List<global::eDocument.Model.ResponseItemType> GetAll()
        {
            using (PriroroContext context = _dbFactory.CreateDbContext())
            {
                return context.ResponseItemTypes.ToList();
            }
        }

        public bool IsInUse(global::eDocument.Model.ResponseItemType row, out string usages)
        {
            // Collects action names as "A, B, " with the trailing separator left in place; the
            // string stays empty when the type is unused.
            StringBuilder sb = new StringBuilder();
            using (PriroroContext context = _dbFactory.CreateDbContext())
            { 
                List<global::eDocument.Model.ResponseItemTypeOnAction> typeOnActionRows = context.ResponseItemTypeOnActions.AsNoTracking().Where(x => x.ResponseItemTypeId == row.Id).ToList();
                bool result = false;
                foreach (global::eDocument.Model.ResponseItemTypeOnAction typeOnActionRow in typeOnActionRows)
                {
                    result = true;
                    // Single throws if a link row points to an action that does not exist.
                    global::eDocument.Model.Action actionRow = context.Actions.AsNoTracking().Single(a => a.Id == typeOnActionRow.ActionId);
                    sb.Append(actionRow.Name + ", ");  
                }
                // The out value is always set, including the empty case, where result stays false.
                usages = sb.ToString();
                return result;
            }
        }

        public void Delete(global::eDocument.Model.ResponseItemType row)
        {
            using (PriroroContext context = _dbFactory.CreateDbContext())
            {
                // The row is fetched again in this context because Remove needs an entity that
                // this context tracks; Single throws if the row has already gone.
                context.ResponseItemTypes.Remove(context.ResponseItemTypes.Single(x => x.Id == row.Id));
                context.SaveChanges();
            }
        }

        public List<global::eDocument.Model.ResponseItemType> GetByActionID(Guid actionID)
        {
            using (PriroroContext context = _dbFactory.CreateDbContext())
            {
                // The inner join returns one type per matching link row, so two links between the
                // same action and type would list that type twice.
                IQueryable<global::eDocument.Model.ResponseItemType> query = from type in context.ResponseItemTypes
                                                     join typeOnAction in context.ResponseItemTypeOnActions on type.Id equals typeOnAction.ResponseItemTypeId
                                                     where typeOnAction.ActionId == actionID
                                                     select type;
                return query.ToList();
            }
        }

        public List<global::eDocument.Model.ResponseItemType> GetByActionAttribute(ActionAttribute actionAttribute)
        {
            using (PriroroContext context = _dbFactory.CreateDbContext())
            {
                List<global::eDocument.Model.ResponseItemType> rows = new List<global::eDocument.Model.ResponseItemType>();

                // A null ResponseItemTypes array gives an empty list rather than an error.
                if (actionAttribute.ResponseItemTypes != null)
                {
                    foreach (Type responseItemType in actionAttribute.ResponseItemTypes)
                    {
                        // Rows are matched on the full assembly-qualified name, so a type whose
                        // assembly version or name differs from the stored TypeName is not found.
                        global::eDocument.Model.ResponseItemType row = context.ResponseItemTypes.SingleOrDefault(t => t.TypeName == responseItemType.AssemblyQualifiedName);
                        if (row != null)
                        {
                            rows.Add(row);
                        }
                        else
                        {
                            // Stops at the first unmatched type, so no partial list is returned.
                            throw new InvalidOperationException(string.Format("No row found in ResponseItemType table for type '{0}'. Ensure that the type is decorated with the ResponseItemAttribute.", responseItemType.AssemblyQualifiedName));
                        }
                    }
                }

                return rows;
            }
        }
    }
}
