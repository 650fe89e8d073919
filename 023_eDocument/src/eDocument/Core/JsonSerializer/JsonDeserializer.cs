/*
 * Fills an existing object from a JSON token by letting each serializable property of the object
 * read its own value.
 */
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using eDocument.DOM;
using eDocument.Controls;

namespace eDocument.Core.JsonSerializer
{
    internal sealed class JsonDeserializer
    {
        public static void Deserialize(JToken json, object obj, JsonDeserializeContext context)
        {
            if (json == null) throw new ArgumentNullException(nameof(json));
            if (obj == null) throw new ArgumentNullException(nameof(obj));

            // The property set is always chosen with Designer mode, so properties marked only for
            // other modes are never read.
            List<JsonSerializableProperty> serializableProperties = JsonSerializableProperty.GetSerializableProperties(obj, JsonSerializeContext.Mode.Designer);

            foreach (JsonSerializableProperty serializableProperty in serializableProperties)
            {
                serializableProperty.Deserialize(json, context);
            }
        }
    }
}
