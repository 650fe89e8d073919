/*
 * Thin business layer over DAL.CodeFieldColumn, where a column code is always looked up within one
 * code field. CodeExists checks the code only under the given codeFieldID, not across all fields.
 */
using eDocument.Server.Model;

namespace eDocument.Server.BLL
{
	sealed internal class CodeFieldColumn
	{
        public void Update(eDocumentDataSet ds)
        {
            DAL.CodeFieldColumn cfdal = new DAL.CodeFieldColumn();
            cfdal.Update(ds);
        }

        public eDocumentDataSet.CodeFieldColumnRow GetByCodeAndCodeFieldID(string code, System.Guid codeFieldID)
        {
            DAL.CodeFieldColumn CodeFieldColumnDataAccessLayer = new DAL.CodeFieldColumn(); 
            return CodeFieldColumnDataAccessLayer.GetByCodeAndCodeFieldID(code, codeFieldID);
        }

        public bool CodeExists(string code, System.Guid codeFieldID)
        {
            return (GetByCodeAndCodeFieldID(code, codeFieldID) != null);
        }
    }
}
