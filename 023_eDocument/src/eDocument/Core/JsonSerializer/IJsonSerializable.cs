/*
 * Converts an object to and from a JSON token, each direction with its own context object.
 */
using Newtonsoft.Json.Linq;
using eDocument.Controls;
using eDocument.DOM;

namespace eDocument.Core.JsonSerializer
{
    public interface IJsonSerializable
    {
        JToken JsonSerialize(JsonSerializeContext context);
        void JsonDeserialize(JToken json, JsonDeserializeContext context);
    }
}
