/*
 * Base for the register lookups: holds the service, the last looked-up organisation number, its
 * result and two state flags that subclasses set in Invoke. Callers run Invoke first, then read
 * values through GetValue or check IsValidOrgNo. Before any successful Invoke, these give null and
 * false.
 */
using System;
using eDocument.ValnoTec.Data;
using eDocument.ValnoTec.Schemes;

namespace eDocument.ValnoTec.WebMethods
{
	[Serializable]
	public abstract class WebMethod : IWebMethod
	{
        #region Member variables

        private bool isInvoked;
        private bool isInvocationSuccess;
        private IWebMethodResult webMethodResult;
        private EnhetsregisteretService enhetsregisteretService;
        protected string orgNo;

        #endregion
        #region Properties

        public bool IsInvoked
        {
            get { return isInvoked; }
            set 
            { 
                isInvoked = value;
                // Clearing the invoked flag also clears success, so a reset never leaves a stale
                // success behind.
                if (!isInvoked)
                {
                    IsInvocationSuccess = false;
                }
            }
        }

        public bool IsInvocationSuccess
        {
            get { return isInvocationSuccess; }
            set { isInvocationSuccess = value; }
        }

        public EnhetsregisteretService EnhetsregisteretService
        {
            get { return enhetsregisteretService; }
            set { enhetsregisteretService = value; }
        }

        public IWebMethodResult WebMethodResult
        {
            get { return webMethodResult; }
            set { webMethodResult = value; }
        }

        public string OrgNumber
        {
            get { return orgNo; }
        }

        #endregion
        #region Methods

        public WebMethod(EnhetsregisteretService enhetsregisteretService)
		{
            isInvoked = false;
            isInvocationSuccess = false;
            this.enhetsregisteretService = enhetsregisteretService;
		}

        public abstract void Invoke(string orgNo);

        public string GetValue(Informations information)
        {
            string value = null;
            // Returns null for every information item until an invocation has succeeded.
            if (IsInvocationSuccess)
            {
                value = WebMethodResult.GetValue(information);
            }
            return value;
        }

        public bool IsValidOrgNo()
        {
            // True only after Invoke ran and the stored result reported success.
            return (isInvoked && IsInvocationSuccess);
        }

        #endregion
        #region Inquirites

        protected bool ShouldInvoke(string orgNo)
        {
            // Strings compare by value here; null against the unset null field counts as equal, so
            // a null number before any lookup skips the service.
            return (this.orgNo != orgNo);
        }

        #endregion
    }
}
