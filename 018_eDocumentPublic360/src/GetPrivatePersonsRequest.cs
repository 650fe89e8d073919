/*
 * Builds a lookup body that wraps an optional PersonalIdNumber under "parameter". When the number
 * is blank, the body is {"parameter": {}} with no filter.
 */
using Newtonsoft.Json.Linq;

namespace eDocument.Public360
{
    public class GetPrivatePersonsRequest
    {
        public string PersonalIdNumber { get; set; }

        public JObject ToJson()
        {
            JObject param = new JObject();
            JObject resultat = new JObject(new JProperty("parameter", param));

            if (!string.IsNullOrWhiteSpace(PersonalIdNumber))
                param.Add(new JProperty("PersonalIdNumber", PersonalIdNumber));

            return resultat;
        }
    }
}
