/*
 * Looks up a code field column by its code together with its owning code field, and answers
 * whether such a column exists.
 */
using eDocument.Api.Common;
using eDocument.Model;
using System;
using System.Data.Entity;
using System.Linq;

namespace eDocument.Server.BLL
{
  public sealed class CodeFieldColumnRepository: IApiService
  {
    private readonly IDbFactory _dbFactory;

    public CodeFieldColumnRepository(IDbFactory dbFactory)
    {
      _dbFactory = dbFactory;
    }

    public global::eDocument.Model.CodeFieldColumn GetByCodeAndCodeFieldID(string code, Guid codeFieldID)
    {
      using (PriroroContext context = _dbFactory.CreateDbContext())
      {
        // SingleOrDefault returns null when nothing matches and throws if the pair matches more
        // than one row, which CodeExists passes on.
        return context.CodeFieldColumns.SingleOrDefault(x => x.Code == code && x.CodeFieldId == codeFieldID);
      }
    }

    public bool CodeExists(String code, Guid codeFieldID)
    {
      if (GetByCodeAndCodeFieldID(code, codeFieldID) != null)
        return true;
      return false;
    }
  }
}
