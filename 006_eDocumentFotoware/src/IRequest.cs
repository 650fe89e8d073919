/*
 * Requests expose a JSON form, which is how TokenAndExpireTimeRequest hands over its credential
 * fields.
 */
using Newtonsoft.Json.Linq;

namespace eDocument.Fotoware
{
    public interface IRequest
    {
        JObject ToJson();
    }
}
