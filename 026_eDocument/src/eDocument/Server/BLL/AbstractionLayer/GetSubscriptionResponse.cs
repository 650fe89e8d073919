/// <summary>
/// GetSubscriptionResponse.
/// </summary>

namespace eDocument.Server.BLL.AbstractionLayer
{
	using eDocument.Server.Model.Responses;

	/// <summary>
	/// Response with the list of subscriptions
	/// </summary>
	public class GetSubscriptionResponse : Response
	{
		/// <summary>
		/// Gets or sets the list of subscriptions
		/// </summary>
		public GetSubscriptionHandler.Subscription[] Subscriptions { get; set; }
	}
}
