/*
 * Holds a postal or digital address and turns it into a JSON object for a request body, writing
 * only the fields that have a value.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace eDocument.Integration.KsFiks
{
        public class Adresse
        {
            public string Navn { get; set; }
            public string DigitalId { get; set; }
            public string Adresselinje1 { get; set; }
            public string Poststed { get; set; }
            public string Postnummer { get; set; }      
            public JObject ToJson()
            {
            JObject target = new JObject();

            AddPropertyIfNotNull(target, "navn", Navn);
            AddPropertyIfNotNull(target, "digitalId", DigitalId);
            AddPropertyIfNotNull(target, "adresselinje1", Adresselinje1);
            AddPropertyIfNotNull(target, "poststed", Poststed);
            AddPropertyIfNotNull(target, "postnummer", Postnummer);

            return target;
            }

        private void AddPropertyIfNotNull(JObject target, string name, string value)
        {
            // A null field is left out instead of becoming a JSON null, so an address with only
            // Navn set yields an object holding just "navn".
            if (value != null)
                target.Add(new JProperty(name, value));
        }
        }
}
