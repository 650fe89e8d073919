/*
 * Fetches the basic data for an organisation number from the register service, storing the result
 * and number on the base class. A later call with the same number skips the service.
 */
using System;

namespace eDocument.ValnoTec.WebMethods
{
	[Serializable]
	public class HentBasisDataWebMethod : WebMethod
	{
        public HentBasisDataWebMethod(EnhetsregisteretService enhetsregisteretService)
            : base(enhetsregisteretService)
		{
		}

        public override void Invoke(string orgNo)
        {
            // Passing null before any lookup compares equal to the unset stored number, so no
            // service call is made.
            if (ShouldInvoke(orgNo))
            {
                try
                {
                    // On exception WebMethodResult is cleared, and IsInvocationSuccess
                    // becomes false.
                    WebMethodResult = EnhetsregisteretService.HentBasisData(orgNo);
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
                // With the same number as last time, success is recomputed from the cached result
                // and is false when none is stored.
                IsInvocationSuccess = WebMethodResult != null && WebMethodResult.IsSuccess;
            }
        }
    }
}
