/*
 * Exception for unsupported web methods; only this assembly constructs it.
 */
namespace eDocument.ValnoTec.WebMethods
{
    public class UnsupportedWebMethodException : BaseException
	{
		internal UnsupportedWebMethodException(string message) : base(message)
		{
		}
	}
}
