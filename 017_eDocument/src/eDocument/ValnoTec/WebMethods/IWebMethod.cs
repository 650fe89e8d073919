/*
 * Contract for one service call: Invoke takes an orgNo, two flags record whether it was invoked
 * and whether it succeeded, and GetValue reads keyed items.
 */
using eDocument.ValnoTec.Schemes;
using eDocument.ValnoTec.Data;

namespace eDocument.ValnoTec.WebMethods
{
    public interface IWebMethod
    {
        bool IsInvoked {get; set;}
        bool IsInvocationSuccess {get; set;}
        EnhetsregisteretService EnhetsregisteretService { get; set; }
        IWebMethodResult WebMethodResult { get; set; }
        string OrgNumber { get; }
        void Invoke(string orgNo);
        string GetValue(Informations information);
        bool IsValidOrgNo();
    }
}
