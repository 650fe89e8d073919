/*
 * Builds the body for deleting one message: a single entry with message id, message type and
 * organisation id, wrapped in an array under "meldinger".
 */
using Newtonsoft.Json.Linq;

namespace eDocument.Integration.KsFiks
{
    public class Delete
    {
        public string MeldingId { get; set; }
        public string MeldingType { get; set; }
        public string FiksOrganisasjonId { get; set; }
        public Delete()
        {
        }

        public Delete(string meldingId, string fiksOrganisasjonId, string meldingType)
        {
            MeldingId = meldingId;
            MeldingType = meldingType;
            FiksOrganisasjonId = fiksOrganisasjonId;
        }
        public JObject ToJson()
        {

            // Null properties are kept here and serialize as JSON null; the organisation id goes
            // under the shorter key "fiksOrgId", unlike Message and Draft, which write
            // "fiksOrganisasjonId".
            JObject json = new JObject(
                                new JProperty("meldingId", MeldingId),
                                new JProperty("meldingType", MeldingType),
                                new JProperty("fiksOrgId", FiksOrganisasjonId));

            JArray jsonObject = new JArray();
            jsonObject.Add(json);

            JObject meldinger = new JObject();
            meldinger["meldinger"] = jsonObject;
            return meldinger;
        }
    }
}
