/*
 * Wraps an access token together with the UTC moment after which a new one should be requested,
 * computed once at construction as now plus expiresIn seconds. For example, a token built with
 * expiresIn 120 makes IsExpiring return true once more than 120 seconds have passed. Equality and
 * hashing depend only on the token string, compared ordinally.
 */
using System;

namespace eDocument.Integration.Common.Maskinporten.Client
{
    public class MaskinportenToken
    {
        private readonly DateTime _requestNewTokenAfterTime;

        public MaskinportenToken(string token, int expiresIn)
        {
            _requestNewTokenAfterTime = DateTime.UtcNow.AddSeconds(expiresIn);
            Token = token;
        }

        public string Token { get; }

        public override bool Equals(object obj)
        {
            // The exact-type check means an instance of a derived class never equals a base
            // instance, even when both hold the same token.
            return obj != null && obj.GetType() == GetType() && Equals((MaskinportenToken)obj);
        }

        public bool IsExpiring()
        {
            return _requestNewTokenAfterTime < DateTime.UtcNow;
        }


        public override int GetHashCode()
        {
            return Token.GetHashCode();
        }

        protected bool Equals(MaskinportenToken other)
        {
            return string.Equals(Token, other.Token, StringComparison.Ordinal);
        }
    }
}
