/*
 * A validatable request that carries a request id and credentials.
 */
namespace eDocument.Server.Model.Requests
{
	public interface IRequest : IValidationable
	{
		string RequestID { get; set; }

		Credentials Credentials { get; set; }
	}
}
