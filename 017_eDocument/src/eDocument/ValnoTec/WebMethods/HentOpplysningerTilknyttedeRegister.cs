/*
 * Fetches information from the registers linked to an organisation number through the register
 * service. The result and number are cached on the base class, and a repeat call with the same
 * number reuses them.
 */
using System;

namespace eDocument.ValnoTec.WebMethods
{
    [Serializable]
    public class HentOpplysningerTilknyttedeRegister : WebMethod
    {
        public HentOpplysningerTilknyttedeRegister(EnhetsregisteretService enhetsregisteretService)
            : base(enhetsregisteretService)
        {
        }

        public override void Invoke(string orgNo)
        {
            if (ShouldInvoke(orgNo))
            {
                try
                {
                    // If the call throws, WebMethodResult is cleared and
                    // IsInvocationSuccess is set to false.
                    WebMethodResult = EnhetsregisteretService.HentOpplysningerTilknyttedeRegister(orgNo);
                    // Success is taken from the returned result, so GetValue on the base class
                    // yields values only when this flag is true.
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
                    // Storing the number in finally, even after an exception, stops a failed
                    // number from being retried until another one is passed.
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
