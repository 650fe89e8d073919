/*
 * Looks up action parameter rows by their stored value, which the reference checks use to find
 * actions that point at a given record.
 */
using eDocument.Api.Common;
using eDocument.Model;
using System.Collections.Generic;
using System.Linq;

namespace eDocument.Server.BLL
{
    public class ParameterOnActionRepository : IApiService
    {
        private readonly IDbFactory _dbFactory;

        public ParameterOnActionRepository(IDbFactory dbFactory)
        {
            _dbFactory = dbFactory;
        }

        public IEnumerable<global::eDocument.Model.ParameterOnAction> GetByParameterValue(string parameterValue)
        {
            using (PriroroContext context = _dbFactory.CreateDbContext())
            {
                // ToList runs the query before the context is disposed; the comparison is exact,
                // and an empty list comes back when nothing matches.
                List<global::eDocument.Model.ParameterOnAction> parameterOnActions = context.ParametersOnActions.AsNoTracking().Where(p => p.ParameterValue == parameterValue).ToList();
                return parameterOnActions;
            }
        }
    }
}
