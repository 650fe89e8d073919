/// <summary>
/// GetSubscriptionRequest.
/// </summary>

namespace eDocument.Server.BLL.AbstractionLayer
{
	using eDocument.Server.Model.Requests;

	/// <summary>
	/// Request subscription list item for the given Consumer.
	/// </summary>
	public class GetSubscriptionRequest : Request
	{
		/// <summary>
		/// Gets or sets the form id
		/// </summary>
		public string FormId { get; set; }

		/// <summary>
		/// Gets or sets the username
		/// </summary>
		public string Username { get; set; }
	}
}
