using eDocument.ValnoTec;
using eDocument.Core;
using System.Web;
using System.Net.Configuration;
using Newtonsoft.Json.Linq;
using eDocument.Core.Resources;

namespace eDocument.Controls.Enhetsregisteret
{
        /// <summary>
        /// Defines an object that can be injected into the EnhetsregisteretClient class
        /// for use of proxied web-request (see 'CustomizableWebRequest' in 'eDocument.ValnoTec'.
        /// </summary>
        public interface IEnhetsregisteretConsumer
        {
            /// <summary>
            /// Credentials passed on with each proxied lookup request.
            /// </summary>
            string Username { get; set; }
            string Password { get; set; }
        }
}
