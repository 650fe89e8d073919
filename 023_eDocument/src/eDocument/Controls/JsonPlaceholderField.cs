/*
 * Keeps the raw JSON of a field as indented text and writes it back as a new JObject when
 * serializing. It can also carry an exception and its message. Serialization returns null in
 * Viewer mode or when no JSON is stored, so the field is omitted in those cases.
 */
using eDocument.Core;
using eDocument.Core.JsonSerializer;
using eDocument.Core.Model;
using eDocument.DOM;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Web.UI.WebControls;
using System.Xml;

namespace eDocument.Controls
{
    [Serializable]
    public sealed class JsonPlaceholderField : Field
    {
        /// <summary>
        /// The exception is excluded from binary serialization. Its message is also copied into a
        /// field that is serialized.
        /// </summary>
        [NonSerialized]
        private readonly Exception _ex;
        private string _json;

        private readonly string _exceptionMessage;

        [Obsolete]
        public Exception Exception => _ex;

        public string Json => _json;

        internal JsonPlaceholderField()
        {
        }

        internal JsonPlaceholderField(Exception ex)
        {
            _ex = ex;
            // ex must be non-null, because its Message is read here.
            _exceptionMessage = ex.Message;
        }

        public override Field Clone()
        {
            // The clone receives only the JSON text. The exception, the message and base Field
            // state are not copied.
            var clone = new JsonPlaceholderField();
            clone._json = _json;
            return clone;
        }

        internal override void JsonDeserialize(JObject json, JsonDeserializeContext context)
        {
            base.JsonDeserialize(json, context);
            // The base properties are read first, and then the whole object is stored as indented
            // text.
            _json = ((JObject)json.DeepClone()).ToString(Newtonsoft.Json.Formatting.Indented);
        }

        public override JObject JsonSerialize(JsonSerializeContext context)
        {
            // An unset mode compares as the enum's default value.
            if (context.SerializationMode.GetValueOrDefault() == JsonSerializeContext.Mode.Viewer)
                return null;

            if (string.IsNullOrEmpty(_json))
                return null;

            // A fresh JObject is parsed on each call, so changing the result does not alter the
            // stored text.
            var xx = JObject.Parse(_json);
            return xx;
        }
    }
}
