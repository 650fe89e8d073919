// Stand-in for Brevity's JSON helper (called members only): hands on to Newtonsoft.Json.
using Newtonsoft.Json;

namespace Brevity
{
    public static class JsonExtensions
    {
        /// <summary>The object as JSON (Newtonsoft.Json, so [JsonIgnore] members are left out).</summary>
        public static string ToJson(this object value)
        {
            return JsonConvert.SerializeObject(value);
        }
    }
}
