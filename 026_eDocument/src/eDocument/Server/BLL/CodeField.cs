/*
 * Thin business layer over DAL.CodeField: updates pass straight through, and CodeExists is true
 * exactly when GetByCode returns a row.
 */
using eDocument.Server.Model;

namespace eDocument.Server.BLL
{
	internal class CodeField
	{
        public void Update(eDocumentDataSet ds)
        {
            DAL.CodeField cfdal = new DAL.CodeField();
            cfdal.Update(ds);
        }

        public eDocumentDataSet.CodeFieldRow GetByCode(string code)
        {
            DAL.CodeField cfdal = new DAL.CodeField();
            return cfdal.GetByCode(code);
        }

        public bool CodeExists(string code)
        {
            return (GetByCode(code) != null);
        }
    }
}
