/*
 * Lists every template paired with its device. Each TemlatesWithDevice row is flattened into a
 * TemplateWithDevice object, which also carries the parent template's form id, short name and
 * template id when present.
 */
using eDocument.Server.DAL;
using eDocument.Server.Model.Requests;
using eDocument.Server.Model.Responses;
using System;

namespace eDocument.Server.BLL.AbstractionLayer
{
    internal sealed class GetTemplatesWithDeviceHandler : Handler<GetTemplatesWithDeviceRequest, GetTemplatesWithDeviceResponse>
    {
        public override GetTemplatesWithDeviceResponse Process(GetTemplatesWithDeviceRequest request)
        {
            var templatesWithDeviceService = new TemlatesWithDevice();
            Model.eDocumentDataSet allTemplates = templatesWithDeviceService.GetAll();
            foreach (var template in allTemplates.TemplatesWithDevice)
            {
                
                // Reading a null column of a typed DataSet row throws, so each parent column is
                // tested with its Is...Null method first and mapped to null. A template without a
                // parent gets null in all three parent fields.
                Response.TemplatesWithDevices.Add(new TemplateWithDevice
                {
                    
                    FormId = template.FormID,
                    ParentFormId = template.IsParentFormIDNull() ? null : template.ParentFormID,
                    ShortName = template.ShortName,
                    ParentShortName = template.IsParentShortNameNull() ? null :  template.ParentShortName,
                    TemplateId = template.eDocumentTemplateID,
                    ParenteTemplateId = template.IsParentTemplateIDNull() ? (Guid?)null : template.ParentTemplateID,
                    DeviceId = template.DeviceId,
                    DeviceName = template.DeviceName
                });
            }
            Success();
            return Response;
        }
    }

    public class GetTemplatesWithDeviceRequest : Request
    {
    }

    public class GetTemplatesWithDeviceResponse : Response
    {
        /// <summary>
        /// The list is created up front so the handler can Add to it directly. With no rows the
        /// response carries an empty list rather than null.
        /// </summary>
        public GetTemplatesWithDeviceResponse()
        {
            TemplatesWithDevices = new System.Collections.Generic.List<TemplateWithDevice>();
        }

        public System.Collections.Generic.List<TemplateWithDevice> TemplatesWithDevices { get; set; }
    }

    public class TemplateWithDevice
    {
        public string ShortName { get; set; }

        public string ParentShortName { get; set; }

        public string FormId { get; set; }

        public string ParentFormId { get; set; }

        public Guid TemplateId { get; set; }

        public Guid? ParenteTemplateId { get; set; }

        public Guid DeviceId { get; set; }

        public string DeviceName { get; set; }
    }
}
