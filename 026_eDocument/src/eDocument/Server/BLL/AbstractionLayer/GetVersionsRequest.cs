/// <summary>
/// GetVersionsRequest.
/// </summary>

namespace eDocument.Server.BLL.AbstractionLayer
{
	using eDocument.Server.Model.Requests;

	/// <summary>
	/// Request form versions
	/// </summary>
	public class GetVersionsRequest : Request
	{
		/// <summary>
		/// Gets or sets the form ID
		/// </summary>
		public string FormId { get; set; }
	}
}
