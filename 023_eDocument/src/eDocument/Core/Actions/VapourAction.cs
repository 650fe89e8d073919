using Newtonsoft.Json.Linq;

namespace eDocument.Core.Actions
{
    /// <summary>
    /// Defines properties and method that can be used in the context of an 'Vapour' action.
    /// </summary>
    public abstract class VapourAction<T> : 
        ActionAsync<T>, 
        IVapourAction<T>
    where T : class 
    {
		/// <summary>
		/// Forces the action to write its properties to a json object.
		/// </summary>
		/// <returns>The json object.</returns>
		public abstract JObject JsonSerialize();

		/// <summary>
		/// Forces the action to read its properties from a json object.
		/// </summary>
		public abstract void JsonDeserialize(JObject json);
    }
}
