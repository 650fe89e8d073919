/*
 * Builds a lookup body that wraps an optional EnterpriseNumber under "parameter". When the number
 * is blank, the body is {"parameter": {}} with no filter.
 */
using Newtonsoft.Json.Linq;

namespace eDocument.Public360
{
    public class GetEnterprisesRequest
    {
        public string EnterpriseNumber { get; set; }

        public JObject ToJson()
        {
            JObject param = new JObject();
            JObject resultat = new JObject(new JProperty("parameter", param));

            if (!string.IsNullOrWhiteSpace(EnterpriseNumber))
                param.Add(new JProperty("EnterpriseNumber", EnterpriseNumber));

            return resultat;
        }
    }
}
