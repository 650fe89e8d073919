/*
 * Describes one document file and writes its name, MIME type and print-exclusion flag as a flat
 * JSON object, with null strings becoming JSON nulls.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace eDocument.Integration.KsFiks
{
    public class SvarUtDokument
    {
        public string filnavn { get; set; }
        public string mimeType { get; set; }
        public bool skalEkskluderesFraUtskrift { get; set; }

        public JObject ToJson()
        {
            JObject json = new JObject(
                            new JProperty("filnavn", filnavn),
                            new JProperty("mimeType", mimeType),
                            new JProperty("skalEkskluderesFraUtskrift", skalEkskluderesFraUtskrift));

            return json;
        }
    }
}
