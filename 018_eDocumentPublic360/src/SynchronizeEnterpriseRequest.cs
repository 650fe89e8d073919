/*
 * Holds the fields of an enterprise record and turns them into a JSON request body, with every
 * value nested under a single "parameter" object. ToJson builds that wrapper first and then adds
 * properties to the inner object one by one. Name is always written, even when it is null. The
 * other string fields are skipped when they are null, empty or whitespace. The two addresses are
 * written as nested objects only when they are set.
 */
using Newtonsoft.Json.Linq;

namespace eDocument.Public360
{
    public class SynchronizeEnterpriseRequest
    {
        public string ADContextUser { get; set; }
        public string Name { get; set; }
        public string EnterpriseNumber { get; set; }
        public string ExternalID { get; set; }
        public string ParentEnterpriseNumber { get; set; }
        public string PhoneNumber { get; set; }
        public string Email { get; set; }
        public string Web { get; set; }
        public Address PostAddress { get; set; }
        public Address OfficeAddress { get; set; }
        public string CustomNo1 { get; set; }
        public string CustomNo2 { get; set; }
        public string CustomNo3 { get; set; }
        public string Active { get; set; }
        public string AccessGroup { get; set; }

        /// <summary>
        /// Returns {"parameter": {...}}. For example, with Name "A" and Email "x@y" set and
        /// everything else null, the result is {"parameter":{"Name":"A","Email":"x@y"}}.
        /// </summary>
        public JObject ToJson()
        {
            var parameter = new JObject();
            // The wrapper takes the new parameter object itself, so every property added to
            // parameter below appears in the returned requestJson.
            var requestJson = new JObject(new JProperty("parameter", parameter));

            if (!string.IsNullOrWhiteSpace(ADContextUser))
                parameter.Add(new JProperty("ADContextUser", ADContextUser));

            // Name has no emptiness check, so a null or blank Name is still sent, as JSON null or
            // as the blank text.
            parameter.Add(new JProperty("Name", Name));

            if(!string.IsNullOrWhiteSpace(EnterpriseNumber))
                parameter.Add(new JProperty("EnterpriseNumber", EnterpriseNumber));

            if(!string.IsNullOrWhiteSpace(ExternalID))
                parameter.Add(new JProperty("ExternalID", ExternalID));

            if(!string.IsNullOrWhiteSpace(ParentEnterpriseNumber))
                parameter.Add(new JProperty("ParentEnterpriseNumber", ParentEnterpriseNumber));

            if (!string.IsNullOrWhiteSpace(PhoneNumber))
                parameter.Add(new JProperty("PhoneNumber", PhoneNumber));

            if (!string.IsNullOrWhiteSpace(Email))
                parameter.Add(new JProperty("Email", Email));

            if (!string.IsNullOrWhiteSpace(Web))
                parameter.Add(new JProperty("Web", Web));

            // Each part of a present address is copied as it is, so null parts such as a missing
            // County become JSON nulls instead of being dropped. OfficeAddress below uses the same
            // seven-key shape.
            if (PostAddress != null)
            {
                parameter.Add(new JProperty("PostAddress", new JObject(
                    new JProperty("StreetAddress", PostAddress.StreetAddress),
                    new JProperty("ZipCode", PostAddress.ZipCode),
                    new JProperty("ZipPlace", PostAddress.ZipPlace),
                    new JProperty("Country", PostAddress.Country),
                    new JProperty("County", PostAddress.County),
                    new JProperty("Area", PostAddress.Area),
                    new JProperty("State", PostAddress.State)
                )));
            }

            if (OfficeAddress != null)
            {
                parameter.Add(new JProperty("OfficeAddress", new JObject(
                    new JProperty("StreetAddress", OfficeAddress.StreetAddress),
                    new JProperty("ZipCode", OfficeAddress.ZipCode),
                    new JProperty("ZipPlace", OfficeAddress.ZipPlace),
                    new JProperty("Country", OfficeAddress.Country),
                    new JProperty("County", OfficeAddress.County),
                    new JProperty("Area", OfficeAddress.Area),
                    new JProperty("State", OfficeAddress.State)
                )));
            }

            // The three custom numbers follow the same rule as the other optional strings:
            // whitespace-only values are omitted entirely.
            if(!string.IsNullOrWhiteSpace(CustomNo1))
                parameter.Add(new JProperty("CustomNo1", CustomNo1));

            if (!string.IsNullOrWhiteSpace(CustomNo2))
                parameter.Add(new JProperty("CustomNo2", CustomNo2));

            if (!string.IsNullOrWhiteSpace(CustomNo3))
                parameter.Add(new JProperty("CustomNo3", CustomNo3));

            // Active is a string, so it is sent as the given text (for example "true") rather than
            // as a JSON boolean.
            if (!string.IsNullOrWhiteSpace(Active))
                parameter.Add(new JProperty("Active", Active));

            if (!string.IsNullOrWhiteSpace(AccessGroup))
                parameter.Add(new JProperty("AccessGroup", AccessGroup));

            return requestJson;
        }
    }
    
}
