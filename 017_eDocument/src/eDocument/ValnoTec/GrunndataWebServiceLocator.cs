/*
 * Builds an ErFrService client proxy and points it at a fixed HTTPS endpoint before handing it to
 * callers.
 */
using System.Web.Services.Protocols;
using eDocument.ValnoTec.no.valnotec.ws;

namespace eDocument.ValnoTec
{
    class GrunndataWebServiceLocator
    {
        public GrunndataWebServiceLocator()
        {
        }

        /// <summary>
        /// Each call returns a new, separately configured instance.
        /// </summary>
        public static ErFrService GetGrunndataWebService()
        {
          ErFrService webService = new ErFrService();
          webService.Url = "https://ws.valnotec.no/grunndataWS/?WSDL";          
          return webService;
        }
    }
}
