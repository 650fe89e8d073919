/// <summary>
/// RemoveSubscriptionResponse.
/// </summary>

namespace eDocument.Server.BLL.AbstractionLayer
{
	using eDocument.Server.Model.Responses;

	/// <summary>
	/// Response to RemoveSubscriptionRequest.
	/// </summary>
	public class RemoveSubscriptionResponse : Response
	{
	}
}
