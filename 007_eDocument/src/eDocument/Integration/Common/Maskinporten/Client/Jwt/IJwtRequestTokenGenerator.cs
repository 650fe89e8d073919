/*
 * Declares building an encoded JWT for one scope from a client configuration.
 */
namespace eDocument.Integration.Common.Maskinporten.Client.Jwt
{
	public interface IJwtRequestTokenGenerator
	{
		string CreateEncodedJwt(string scope, MaskinportenClientConfiguration configuration);
	}
}
