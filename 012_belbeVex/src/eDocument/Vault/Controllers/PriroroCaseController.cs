/*
 * Adds a token-protected POST endpoint that unlocks a priroro case by passing the route username
 * and the JSON body to the inherited Unlock.
 */
using System.Net.Http;
using System.Threading.Tasks;
using System.Web.Http;
using eDocument.Core.Web.Filters;
using Newtonsoft.Json.Linq;

namespace eDocument.Vault.Controllers
{
    [TokenFilterConfig("admin-token")]
    public class PriroroCaseController : CaseController
    {
        /// <summary>
        /// For username "demo" this returns "demo/vault/adminModel".
        /// </summary>
        protected override string GetUrl(string customerUsername)
        {
            var baseUrl = string.Format("{0}/vault/adminModel", customerUsername);
            return baseUrl;
        }

        [HttpPost]
        [Route("{customerUsername}/priroro-case/unlock")]
        [TokenAuthenticationFilter(true, false)]
        public async Task<HttpResponseMessage> PriroroCaseUnlock(string customerUsername, [FromBody] JObject json)
        {
            return await Unlock(customerUsername, json);
        }
    }
}
