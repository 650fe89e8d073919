/*
 * Returns every stored device as a Device transfer object with its id, name and capabilities,
 * converted from the DAL device table.
 */
using eDocument.Server.DAL;
using eDocument.Server.Model.Requests;
using eDocument.Server.Model.Responses;
using System;
using System.Linq;

namespace eDocument.Server.BLL.AbstractionLayer
{
    internal class GetAllDevicesHandler : Handler<GetAllDevicesRequest, GetAllDevicesResponse>
    {
        public override GetAllDevicesResponse Process(GetAllDevicesRequest request)
        {
            // DAL.Device is qualified because plain Device inside this namespace means the
            // transfer class declared beside GetDevicesForTemplateHandler.
            var deviceService = new DAL.Device();
            var allDevices = deviceService.GetAll();

            Response.Devices = allDevices.Device.Select(device =>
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

    public class GetAllDevicesResponse : Response
    {
        public Device[] Devices { get; set; }
    }

    [Serializable]
    public class GetAllDevicesRequest : Request
    {
        
    }
}
