/*
 * Sets an instance's external reference ID in two ways: through the in-process
 * CoreService.Default, or through a service client that takes a request object carrying
 * credentials. Either way, the instance is named by its Guid or by a reference number string. The
 * in-process service can also read the stored ID back from the instance metadata. The IsSuccess
 * results are read but not acted on.
 */
using System;
using eDocument.Core.Services;
using eDocument.Core.Services.Service;
using CoreService = eDocument.Core.Services.CoreService;

namespace eDocument.Examples.ExternalReference
{
    class UsingCoreService
    {
        public void SetUsingInstanceID()
        {
            var instanceId = Guid.NewGuid();
            var externalReferenceId = "123/ABC-001";

            // Passing a Guid selects the instance-ID overload, while the string call in the next
            // method selects the reference-number overload.
            var response = CoreService.Default.SetExternalReference(instanceId, externalReferenceId);

            var isSuccess = response.IsSuccess;
        }

        public void SetUsingReferenceNumber()
        {
            var referenceNumber = "ABCDEF";
            var externalReferenceId = "123/ABC-001";

            var response = CoreService.Default.SetExternalReference(referenceNumber, externalReferenceId);

            var isSuccess = response.IsSuccess;
        }

        public void GetExternalReference()
        {
            var instanceId = Guid.NewGuid();
            // The external reference comes back as part of the instance metadata.
            var response = eDocument.Core.Services.CoreService.Default.GetInstanceMeta(instanceId);
            Console.WriteLine(response.Instance.ExternalReferenceId);
        }
    }

    class UsingWebService
    {
        public void SetUsingInstanceID()
        {
            var request = new SetExternalReferenceRequest();

            request.Credentials = new Credentials()
            {
                Username = "username",
                Password = "password"
            };
            request.InstanceID = Guid.NewGuid();
            request.ExternalReferenceID = "123/ABC-001";

            var service = new eDocument.Core.Services.Service.CoreService();
            var response = service.SetExternalReference(request);

            var isSuccess = response.IsSuccess;
        }

        public void SetUsingReferenceNumber()
        {
            var request = new SetExternalReferenceRequest();

            request.Credentials = new Credentials()
            {
                Username = "username",
                Password = "password"
            };
            // Only ReferenceNumber is set here, where the other method sets only InstanceID, so
            // each request names the instance one way.
            request.ReferenceNumber = "ABCDEF";
            request.ExternalReferenceID = "123/ABC-001";

            var service = new eDocument.Core.Services.Service.CoreService();
            var response = service.SetExternalReference(request);

            var isSuccess = response.IsSuccess;
        }
    }
}
