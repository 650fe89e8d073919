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
            if (ShouldInvoke(orgNo))
            {
                try
                {
                    // A thrown call leaves WebMethodResult as it was, but success is still set to
                    // false.
                    WebMethodResult = EnhetsregisteretService.HentBasisDataMini(orgNo);
                    IsInvocationSuccess = WebMethodResult.IsSuccess;
                }
                catch 
                {
                    IsInvocationSuccess = false;
                }
                finally
                {
                    // Runs on failure too, so the number is cached even when the call threw.
                    IsInvoked = true;
                    this.orgNo = orgNo;
                }
            }
            else
            {
                IsInvoked = true;
                // Repeat number: reuses the cached result without calling the service again.
                IsInvocationSuccess = WebMethodResult.IsSuccess;
            }
        }
    }
}
