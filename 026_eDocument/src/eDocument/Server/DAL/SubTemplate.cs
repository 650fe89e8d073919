using System;
using eDocument.Server.Model;

namespace eDocument.Server.DAL
{
    /// <summary>
    /// Reads the view SubTemplate for the business layer and the services.
    /// </summary>
    public class SubTemplate : BaseComponent
    {
        private const string Select = "SELECT eDocumentTemplateID, Name, ShortName, FormID, ParentTemplateId, DeviceId, DeviceName FROM [SubTemplate]";

        public eDocumentDataSet GetByParentTemplateId(Guid parentTemplateId)
        {
            return Fill("SubTemplate", Select + " WHERE ParentTemplateId = @parentTemplateId", P("@parentTemplateId", parentTemplateId));
        }
    }
}
