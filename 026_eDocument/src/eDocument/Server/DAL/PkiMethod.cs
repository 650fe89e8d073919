using System;
using eDocument.Server.Model;

namespace eDocument.Server.DAL
{
    /// <summary>
    /// Reads the view PkiMethod for the business layer and the services.
    /// </summary>
    public class PkiMethod : BaseComponent
    {
        private const string Select = "SELECT PkiMethodID, Name, Description FROM [PkiMethod]";

        public eDocumentDataSet GetAll()
        {
            return Fill("PkiMethod", Select);
        }
    }
}
