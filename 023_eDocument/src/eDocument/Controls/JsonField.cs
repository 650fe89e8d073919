namespace eDocument.Controls
{
    using System;
    using eDocument.Core.JsonSerializer;
    using eDocument.DOM;
    using Newtonsoft.Json.Linq;

    [Serializable]
    public class JsonField : Field
    {
        [JsonSerializable("json", JsonSerializeContext.Mode.Designer)]
        public string Json { get; set; }

        public override Field Clone()
        {
            var field = new JsonField();
            CopyTo(field);
            return field;
        }

        public override void CopyTo(Field to)
        {
            base.CopyTo(to);

            JsonField jsonField = (JsonField) to;
            jsonField.Json = Json;
        }

        /// <summary>
        /// In Viewer mode the stored Json text is sent as it stands; a field without Json text is
        /// left out. The text must parse as a JSON object, otherwise JObject.Parse throws.
        /// </summary>
        public override JObject JsonSerialize(JsonSerializeContext context)
        {
            if (context.SerializationMode.GetValueOrDefault() == JsonSerializeContext.Mode.Viewer)
                return string.IsNullOrEmpty(Json) ? null : JObject.Parse(Json);

            return base.JsonSerialize(context);
        }
    }
}
