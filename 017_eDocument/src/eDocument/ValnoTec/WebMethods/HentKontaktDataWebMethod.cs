/*
 * Fetches contact data for an organisation number through the register service. The result and
 * number stay on the base class, so repeated calls with the same number avoid a second service
 * call.
 */
using System;

namespace eDocument.ValnoTec.WebMethods
{
    [Serializable]
    public class HentKontaktDataWebMethod : WebMethod
    {
        public HentKontaktDataWebMethod(EnhetsregisteretService enhetsregisteretService)
            : base(enhetsregisteretService)
        {
        }

        public override void Invoke(string orgNo)
        {
            // The call happens only when the number differs from the last stored one; the first
            // non-null number always differs from the unset value.
            if (ShouldInvoke(orgNo))
            {
                try
                {
                    // On exception the stored WebMethodResult and
                    // IsInvocationSuccess are both cleared.
                    WebMethodResult = EnhetsregisteretService.HentKontaktData(orgNo);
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
                // Without a new call, success depends only on whatever result is still cached from
                // the previous lookup.
                IsInvocationSuccess = WebMethodResult != null && WebMethodResult.IsSuccess;
            }
        }
    }
}
