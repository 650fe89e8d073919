/*
 * Fetches the companies and establishments for an organisation number from the register service,
 * caching the result on the base class. Success follows the result's IsSuccess flag, and a
 * repeated number reuses the cached outcome.
 */
using System;

namespace eDocument.ValnoTec.WebMethods
{
    [Serializable]
    public sealed class HentBedrifterVirksomheterWebMethod : WebMethod
    {
        public HentBedrifterVirksomheterWebMethod(EnhetsregisteretService enhetsregisteretService)
            : base(enhetsregisteretService)
        {
        }

        public override void Invoke(string orgNo)
        {
            if (ShouldInvoke(orgNo))
            {
                try
                {
                    // If this throws, WebMethodResult is cleared and IsInvocationSuccess is
                    // forced to false.
                    WebMethodResult = EnhetsregisteretService.HentBedrifterVirksomheter(orgNo);
                    // A null result from the service would throw when IsSuccess is read here, and
                    // the catch below records that as a failure.
                    IsInvocationSuccess = WebMethodResult.IsSuccess;
                }
                catch
                {
                    WebMethodResult = null;
                    IsInvocationSuccess = false;
                }
                finally
                {
                    IsInvoked = true;
                    // The number is recorded in finally, so a failed lookup is cached too and is
                    // not retried for the same number.
                    this.orgNo = orgNo;
                }
            }
            else
            {
                IsInvoked = true;
                IsInvocationSuccess = WebMethodResult != null && WebMethodResult.IsSuccess;
            }
        }
    }
}
