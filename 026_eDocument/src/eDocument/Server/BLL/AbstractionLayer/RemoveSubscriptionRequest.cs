/// <summary>
/// RemoveSubscriptionRequest.
/// </summary>

namespace eDocument.Server.BLL.AbstractionLayer
{
	using eDocument.Server.Model.Requests;

	/// <summary>
	/// Request for removing all/one subscription.
	/// </summary>
	public class RemoveSubscriptionRequest : Request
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
