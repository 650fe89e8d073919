/*
 * Contract for request objects that turn themselves into a JSON body.
 */
using Newtonsoft.Json.Linq;

namespace eDocument.Public360
{
    public interface IRequest
    {
        JObject ToJson();
    } 
}
