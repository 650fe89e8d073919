/*
 * Holds the metadata for a submitted form and encodes part of it as Base64 of compact UTF-8 JSON,
 * which Message places in its "meldingMetadata" field.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Text;

namespace eDocument.Integration.KsFiks
{
    public class MeldingsMetadata
    {
        public string versjon { get; set; }
        public string type { get; set; }
        public string tittel { get; set; }
        public string mottaker { get; set; }
        public string avsender { get; set; }
        public long innsendtdato { get; set; }
        public Skjemafil skjemafil { get; set; }
        public string url { get; set; }
        public string korrelasjonId { get; set; }

        public string Tobase64Jason()
        {
            // Only tittel, mottaker, avsender, innsendtdato and the nested skjemafil entry are
            // written; versjon, type, url and korrelasjonId are carried on the object but not
            // encoded. skjemafil must be non-null or this throws.
            JObject json = new JObject(
                            new JProperty("tittel", tittel),
                            new JProperty("mottaker", mottaker),
                            new JProperty("avsender", avsender),
                            new JProperty("innsendtdato", innsendtdato),
                            new JProperty("skjemafil", new JObject(
                                                        new JProperty("nedlastingslenke", skjemafil.nedlastingslenke),
                                                        new JProperty("filnavn", skjemafil.filnavn),
                                                        new JProperty("mimeType", skjemafil.mimeType),
                                                        new JProperty("size", skjemafil.size))));

            string jason = JsonConvert.SerializeObject(json);
            // Base64 turns each 3 bytes into 4 characters, so 30 bytes of JSON become a
            // 40-character string.
            string base64Jason = Convert.ToBase64String(Encoding.UTF8.GetBytes(jason));

            return base64Jason;
        }
    }
}
