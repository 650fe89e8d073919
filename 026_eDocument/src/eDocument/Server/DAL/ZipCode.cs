using System;
using eDocument.Server.Model;

namespace eDocument.Server.DAL
{
    /// <summary>
    /// Reads and writes the table ZipCode for the business layer and the services.
    /// </summary>
    public class ZipCode : BaseComponent
    {
        private const string Select = "SELECT ZipCode, City, KommuneNummer, KommuneNavn, Type FROM [ZipCode]";

        public void Update(eDocumentDataSet ds)
        {
            Update(ds, "ZipCode");
        }

        public eDocumentDataSet GetAll()
        {
            return Fill("ZipCode", Select);
        }

        public eDocumentDataSet.ZipCodeRow GetByZipCode(string zipCode)
        {
            return FillRow<eDocumentDataSet.ZipCodeRow>("ZipCode", Select + " WHERE ZipCode = @zipCode", P("@zipCode", zipCode));
        }
    }
}
