/*
 * Holds one metadata edit as a numeric field id, an action and a value. It renders them as a JSON
 * object with lowercase id, action and value keys.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;

namespace eDocument.Fotoware
{
    class MetaData
    {
        public int Id { get; set; }
        public string Action { get; set; }
        public string Value { get; set; }

        public MetaData(int id, string action, string value)
        {
            this.Id = id;
            this.Action = action;
            this.Value = value;
        }

        public JObject ToJson()
        {
            var json = new JObject(
                new JProperty("id", this.Id), new JProperty("action", this.Action), new JProperty("value", this.Value));
            
            return json;
        }
    }
}
