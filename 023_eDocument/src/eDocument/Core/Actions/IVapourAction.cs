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

	/// <summary>
	/// A Vapour action that processes response items of a given data type.
	/// </summary>
	public interface IVapourAction<T> : IVapourAction, IActionAsync<T> where T : class
	{
	}
}
