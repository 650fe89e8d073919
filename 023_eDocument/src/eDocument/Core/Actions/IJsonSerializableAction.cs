/*
 * An action whose settings can be loaded from a JSON object.
 */
using Newtonsoft.Json.Linq;

namespace eDocument.Core.Actions
{
	public interface IJsonSerializableAction
	{
		void JsonDeserialize(JObject json);
	}
}
