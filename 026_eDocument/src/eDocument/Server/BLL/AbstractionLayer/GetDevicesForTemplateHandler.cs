/*
 * Answers which devices belong to a template, named either by its id or by its short name. The
 * request's Validate demands exactly one of the two. Process queries devices by the id directly,
 * or first resolves the short name to a template and uses that template's id. The Device class
 * declared here is the transfer shape also used by the all-devices handler.
 */
using static eDocument.Server.Model.eDocumentDataSet;
using eDocument.Server.DAL;
using eDocument.Server.Model.Requests;
using eDocument.Server.Model.Responses;
using System;
using System.Linq;

namespace eDocument.Server.BLL.AbstractionLayer
{
    internal class GetDevicesForTemplateHandler : Handler<GetDevicesForTemplateRequest, GetDevicesForTemplateResponse>
    {
        private readonly eDocumentTemplate _templateService;
        private readonly DAL.Device _deviceService;

        public GetDevicesForTemplateHandler()
        {
            _templateService = new eDocumentTemplate();
            _deviceService = new DAL.Device();
        }

        public override GetDevicesForTemplateResponse Process(GetDevicesForTemplateRequest request)
        {
            DeviceDataTable devices;
            // A non-empty TemplateID wins, and ShortName is looked up only otherwise. An unknown
            // short name ends the request with "template_not_found" before any device query.
            if (request.TemplateID != Guid.Empty) devices = _deviceService.GetByTemplateId(request.TemplateID);
            else
            {
                var template = _templateService.GetByShortName(request.ShortName);

                if (template == null)
                    return Fail("template_not_found");

                devices = _deviceService.GetByTemplateId(template.eDocumentTemplateID);
            }

            // With no devices, Devices is left unassigned rather than set to an empty array, yet
            // the request still succeeds.
            if (devices.Count != 0)
                Response.Devices = devices.Select(device =>
                    new Device
                    {
                        Id = device.DeviceId,
                        Name = device.Name,
                        Capabilites = device.Capabilities
                    }).ToArray();

            Success();
            return Response;
        }
    }

    [Serializable]
    public class GetDevicesForTemplateRequest : Request
    {
        public Guid TemplateID { get; set; }
        public string ShortName { get; set; }

        public override Model.ValidateResult Validate()
        {
            Model.ValidateResult result = base.Validate();
            if (!result.IsValid) return result;

            // Rejects both-missing and both-present. For example, an empty TemplateID with
            // ShortName "x" passes, while a set TemplateID together with "x" fails.
            if (TemplateID == Guid.Empty && string.IsNullOrEmpty(ShortName) ||
                TemplateID != Guid.Empty && !string.IsNullOrEmpty(ShortName))
                return new Model.ValidateResult(false, "Either TemplateID or TemplateVersionID or ShortName must be supplied.");

            return Model.ValidateResult.Success;
        }
    }

    public class GetDevicesForTemplateResponse : Response
    {
        public Device[] Devices { get; set; }
    }

    public class Device
    {
        public string Name { get; set; }

        public Guid Id { get; set; }

        public string Capabilites { get; set; }
    }
}
