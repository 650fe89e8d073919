/*
 * Finds a code field by its code and reports whether one exists, with CodeExists simply testing
 * that lookup for null.
 */
using eDocument.Api.Common;
using eDocument.Model;
using System;
using System.Data.Entity.Migrations;
using System.Linq;

namespace eDocument.Server.BLL
{
    public class CodeFieldRepository : IApiService
    {
        private readonly IDbFactory _dbFactory;
    
        public CodeFieldRepository(IDbFactory dbFactory)
        {
            _dbFactory = dbFactory;
        }

        public global::eDocument.Model.CodeField GetByCode(string code)
        {
            using (PriroroContext context = _dbFactory.CreateDbContext())
            {
                // Null when the code is unknown; two fields with the same code make
                // SingleOrDefault throw, and so make CodeExists throw as well.
                return context.CodeFields.SingleOrDefault(c => c.Code == code);
            }
        }

        public bool CodeExists(String code)
        {
            var codeField = GetByCode(code);
            if (codeField != null)
            {
                return true;
            }
            return false;
        }
    }
}
