/*
 * Integration id and password that Innsyn adds as headers to each request it sends.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace eDocument.Integration.KsFiks
{
    public class Head
    {
        public string IntegrasjonId { get; set; }
        public string IntegrasjonPassord { get; set; }
    }


}
