/*
 * Represents a draft message and renders it as a request body in which the draft's fields sit
 * beside its metadata, encoded as one Base64 string by MeldingsMetadataDraft. Innsyn.SendDraf
 * fills the properties through the parameterless constructor and then calls ToJson; the other
 * constructor sets the same seven values in one call.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace eDocument.Integration.KsFiks
{
    public class Draft
    {
        public string MeldingId { get; set; }
        public int Sikkerhetsniva { get; set; }
        public EksponertFor EksponertFor { get; set; }
        public string FiksOrganisasjonId { get; set; }
        public string EksternRef { get; set; }
        public string Versjon { get; set; }
        public MeldingsMetadataDraft MeldingMetadataDraft { get; set; }

        public Draft()
        {}
        public Draft(string meldingId,
                        int sikkerhetsniva,
                        EksponertFor eksponertFor,
                        string fiksOrganisasjonId,
                        string eksternRef,
                        string versjon,
                        MeldingsMetadataDraft meldingMetadata)
        {
            MeldingId = meldingId;
            Sikkerhetsniva = sikkerhetsniva;
            EksponertFor = eksponertFor;
            FiksOrganisasjonId = fiksOrganisasjonId;
            EksternRef = eksternRef;
            Versjon = versjon;
            MeldingMetadataDraft = meldingMetadata;


        }
        public JObject ToJson()
        {

            // EksponertFor and MeldingMetadataDraft are dereferenced here, so both must be set
            // before ToJson or a NullReferenceException is thrown; null strings become JSON nulls,
            // and the metadata goes in as an opaque Base64 string rather than a nested object.
            JObject json = new JObject(
                                new JProperty("meldingId", MeldingId),
                                new JProperty("sikkerhetsniva", Sikkerhetsniva),
                                new JProperty("eksponertFor", new JObject(
                                                                new JProperty("identifikatorType", EksponertFor.identifikatorType),
                                                                new JProperty("verdi", EksponertFor.verdi))),
                                new JProperty("fiksOrganisasjonId", FiksOrganisasjonId),
                                new JProperty("eksternRef", EksternRef),
                                new JProperty("versjon", Versjon),
                                new JProperty("meldingMetadata", MeldingMetadataDraft.Tobase64Jason()));

            // Even a single draft goes inside an array, so the body shape is
            // {"meldinger":[{...}]}, the same as for Message and Delete.
            JArray jsonObject = new JArray();
            jsonObject.Add(json);

            JObject meldinger = new JObject();
            meldinger["meldinger"] = jsonObject;

            return meldinger;
        }
    }
}
