/*
 * Fetches the roles registered for an organisation number from the register service, caching the
 * result on the base class. A call with an unchanged number skips the service and re-derives
 * success from the cache.
 */
using System;

namespace eDocument.ValnoTec.WebMethods
{
	[Serializable]
	public class HentRollerWebMethod : WebMethod
	{
        public HentRollerWebMethod(EnhetsregisteretService enhetsregisteretService)
            : base(enhetsregisteretService)
		{
		}

        public override void Invoke(string orgNo)
        {
            if (ShouldInvoke(orgNo))
            {
                try
                {
                    // On exception WebMethodResult is cleared and IsInvocationSuccess becomes
                    // false.
                    WebMethodResult = EnhetsregisteretService.HentRoller(orgNo);
                    // A null result would throw when IsSuccess is read, and the catch then records
                    // a failure.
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
                    this.orgNo = orgNo;
                }
            }
            else
            {
                IsInvoked = true;
                // Recomputed from the cached result, so it is false when the earlier call failed
                // or nothing was stored.
                IsInvocationSuccess = WebMethodResult != null && WebMethodResult.IsSuccess;
            }
        }
    }
}
