using eDocument.Controls;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;

namespace eDocument.Core.JsonSerializer
{
    /// <summary>
    /// Json Serializer for DomObject objects.
    /// </summary>
#pragma warning disable S1104
    internal sealed class JsonSerializer
    {
        /// <summary>
        /// Json serialize obj
        /// </summary>
        /// <param name="obj">object to serialize</param>
        /// <param name="context">The serialization context.</param>
        /// <param name="jObject">The object to serialize into, or null to create a new one.</param>
        /// <returns>The serialized object.</returns>
        public static JObject Serialize(object obj, JsonSerializeContext context, JObject jObject = null)
        {
            if (obj == null) throw new ArgumentNullException(nameof(obj));
            // SerializationMode is nullable, so a missing mode is rejected before .Value is read
            // below.
            if (context.SerializationMode == null) throw new ArgumentNullException(nameof(context.SerializationMode));

            // Passing an existing JObject merges these properties into it. A key that already
            // exists can be replaced.
            jObject = jObject ?? new JObject();
            // Only the properties tagged for the current mode are written.
            List<JsonSerializableProperty> serializableProps = JsonSerializableProperty.GetSerializableProperties(obj, context.SerializationMode.Value);

            foreach (JsonSerializableProperty serializableProp in serializableProps)
            {
                serializableProp.Serialize(jObject, context);
            }

            return jObject;
        }
    }
#pragma warning restore S1104
}
