using Newtonsoft.Json.Linq;
using belbeVex.Controls;
using belbeVex.DOM;

namespace belbeVex.Core.JsonSerializer
{
    /// <summary>
    /// Objects that write themselves to JSON and read themselves back.
    /// </summary>
    public interface IJsonSerializable
    {
        JToken JsonSerialize(JsonSerializeContext context);
        void JsonDeserialize(JToken json, JsonDeserializeContext context);
    }
}
