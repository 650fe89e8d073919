/*
 * Declares turning a JWT string from a response into a string result.
 */
namespace eDocument.Integration.Common.Maskinporten.Client.Jwt
{
	public interface IJwtResponseDecoder
	{
		string JwtAsString(string jwt);
	}
}
