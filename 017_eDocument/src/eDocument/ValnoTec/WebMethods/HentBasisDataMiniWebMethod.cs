/*
 * Looks up the mini basic data for an organisation number through the register service and keeps
 * the result cached per number. A repeat call with the same number reuses the stored result
 * instead of calling the service again.
 */
using System;

namespace eDocument.ValnoTec.WebMethods
{
	[Serializable]
	public class HentBasisDataMiniWebMethod : WebMethod
	{
		public HentBasisDataMiniWebMethod(EnhetsregisteretService enhetsregisteretService) : base(enhetsregisteretService)
		{
        }

        public override void Invoke(string orgNo)
        {
            // On the first call the stored number is still null, so any non-null number triggers
            // the service call.
            if (ShouldInvoke(orgNo))
            {
                try
                {
                    // A thrown call clears WebMethodResult, and success is set to
                    // false.
                    WebMethodResult = EnhetsregisteretService.HentBasisDataMini(orgNo);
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
                    // The number is stored even when the call failed, so a failed number is not
                    // retried until a different number is passed.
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
