using Newtonsoft.Json.Linq;

namespace eDocument.Core.Actions
{
	/// <summary>
	/// An async action that serializes its own settings to and from JSON.
	/// </summary>
	public interface IVapourAction : IActionAsync, IAction
	{
		JObject JsonSerialize();
		void JsonDeserialize(JObject json);
	}
}
