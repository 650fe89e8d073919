/*
 * Looks up rows of the ZipCodes table by their Postnr value. Each call opens and disposes its own
 * context and returns detached entities.
 */
using System.Collections.Generic;
using System.Linq;
using eDocument.Api.Common;
using eDocument.Model;

namespace eDocument.Server.BLL
{
    public class ZipCodeRepository : IApiService
    {
        private readonly IDbFactory _dbFactory;

        public ZipCodeRepository(IDbFactory dbFactory)
        {
            _dbFactory = dbFactory;
        }

        public global::eDocument.Model.ZipCode GetByZipCode(string zipCode)
        {
            using (PriroroContext context = _dbFactory.CreateDbContext())
            {
                // SingleOrDefault returns null when no row matches and throws when more than one
                // row has the same code.
                return context.ZipCodes.AsNoTracking().SingleOrDefault(z => z.Postnr == zipCode);
            }
        }

        public string GetCityNameFromZipCode(string zipCode)
        {
            // The code is trimmed before lookup, and a null argument throws. An unknown code gives
            // an empty string, not null.
            global::eDocument.Model.ZipCode z = GetByZipCode(zipCode.Trim());
            if (z != null)
            {
                return z.City;
            }
            return string.Empty;
        }

        public bool IsValidZipCode(string zipCode)
        {
            global::eDocument.Model.ZipCode z = GetByZipCode(zipCode.Trim());
            return z != null;
        }

        /// <summary>
        /// Loads the whole table into memory.
        /// </summary>
        public List<global::eDocument.Model.ZipCode> GetAll()
        {
            using (PriroroContext context = _dbFactory.CreateDbContext())
            {
                return context.ZipCodes.AsNoTracking().ToList();
            }
        }
    }
}
