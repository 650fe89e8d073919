using System;
using eDocument.Server.Model;

namespace eDocument.Server.DAL
{
    /// <summary>
    /// Reads and writes the table XslOnTemplate for the business layer and the services.
    /// </summary>
    public class XslOnTemplate : BaseComponent
    {
        private const string Select = "SELECT TemplateID, XslID FROM [XslOnTemplate]";

        public void Update(eDocumentDataSet ds)
        {
            Update(ds, "XslOnTemplate");
        }

        public void Delete(Guid xslID, Guid templateID)
        {
            Execute("DELETE FROM [XslOnTemplate] WHERE XslID = @xslID AND TemplateID = @templateID", P("@xslID", xslID), P("@templateID", templateID));
        }
    }
}
