/*
 * Holds draft metadata and encodes it for Draft's "meldingMetadata" field as Base64 of compact
 * UTF-8 JSON.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Text;

namespace eDocument.Integration.KsFiks
{
    public class MeldingsMetadataDraft
    {
        public string tittel { get; set; }
        public long endretDato { get; set; }
        public string url { get; set; }
        public string mottaker { get; set; }
        public string avsender { get; set; }
        public string korrelasjonId { get; set; }

        public string Tobase64Jason()
        {
            // All six properties are written, including url and korrelasjonId; null strings become
            // JSON nulls, and endretDato is written as the raw long value.
            JObject json = new JObject(
                            new JProperty("tittel", tittel),
                            new JProperty("endretDato", endretDato),
                            new JProperty("url", url),
                            new JProperty("korrelasjonId", korrelasjonId),
                            new JProperty("mottaker", mottaker),
                            new JProperty("avsender", avsender));

            string jason = JsonConvert.SerializeObject(json);
            // Encoding to UTF-8 first keeps non-ASCII characters such as Norwegian letters intact
            // through the Base64 step.
            string base64Jason = Convert.ToBase64String(Encoding.UTF8.GetBytes(jason));

            return base64Jason;
        }

    }
}
