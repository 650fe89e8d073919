/*
 * Lets callers fetch a Maskinporten token by key, supplying a getter that can produce it.
 */
using System;
using System.Threading.Tasks;

namespace eDocument.Integration.Common.Maskinporten.Client.Cache
{
	public interface ITokenCache
	{
		Task<MaskinportenToken> GetToken(string tokenKey, Func<Task<MaskinportenToken>> tokenGetter);
	}
}
