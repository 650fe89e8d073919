/*
 * Represents a submitted-form message and renders it as a request body in which the message fields
 * sit beside the metadata, encoded as one Base64 string by MeldingsMetadata. Innsyn.SendMessage
 * fills it through the parameterless constructor and then calls ToJson; the other constructor sets
 * all seven properties at once.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace eDocument.Integration.KsFiks
{
    public class Message
    {
        public string MeldingId { get; set; }
        public int Sikkerhetsniva { get; set; }
        public EksponertFor EksponertFor { get; set; }
        public string FiksOrganisasjonId { get; set; }
        public string EksternRef { get; set; }
        public string Versjon { get; set; }
        public MeldingsMetadata MeldingMetadata { get; set; }
        
        public Message()
        {}
        public Message(string meldingId,
                        int sikkerhetsniva,
                        EksponertFor eksponertFor,
                        string fiksOrganisasjonId,
                        string eksternRef,
                        string versjon,
                        MeldingsMetadata meldingMetadata)
        {
            MeldingId = meldingId;
            Sikkerhetsniva = sikkerhetsniva;
            EksponertFor = eksponertFor;
            FiksOrganisasjonId = fiksOrganisasjonId;
            EksternRef = eksternRef;
            Versjon = versjon;
            MeldingMetadata = meldingMetadata;

        }
        public JObject ToJson()
        {

            // EksponertFor and MeldingMetadata are dereferenced, so a null in either throws
            // NullReferenceException; null strings are kept and serialize as JSON null.
            JObject json = new JObject(
                                new JProperty("meldingId", MeldingId),
                                new JProperty("sikkerhetsniva", Sikkerhetsniva),
                                new JProperty("eksponertFor", new JObject(
                                                                new JProperty("identifikatorType", EksponertFor.identifikatorType),
                                                                new JProperty("verdi", EksponertFor.verdi))),
                                new JProperty("fiksOrganisasjonId", FiksOrganisasjonId),
                                new JProperty("eksternRef", EksternRef),
                                new JProperty("versjon", Versjon),
                                new JProperty("meldingMetadata", MeldingMetadata.Tobase64Jason()));


            // Even a single message goes inside an array, so the body shape is
            // {"meldinger":[{...}]}, the same as for Draft and Delete.
            JArray jsonObject = new JArray();
            jsonObject.Add(json);

            JObject meldinger = new JObject();
            meldinger["meldinger"] = jsonObject;
            return meldinger;
        }

    }
}
