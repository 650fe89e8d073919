/*
 * Response contract: a settable success flag, message and error code.
 */
namespace eDocument.Server.Model.Responses
{
	public interface IResponse
	{
		bool IsSuccess
		{
			get;
			set;
		}

		string Message
		{
			get;
			set;
		}

		string ErrorCode
		{
			get;
			set;
		}
	}
}
