/*
 * Declares how callers obtain a Maskinporten access token, either from a list of scopes or from
 * one scopes string.
 */
using eDocument.Integration.Common.Maskinporten.Client.Cache;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace eDocument.Integration.Common.Maskinporten.Client
{
	public interface IMaskinportenClient
	{
		Task<MaskinportenToken> GetAccessToken(IEnumerable<string> scopes);
        Task<MaskinportenToken> GetAccessToken(string scopes);
	}
}
