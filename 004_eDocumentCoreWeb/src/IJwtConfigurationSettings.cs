/*
 * Holds the JWT token key and lifetime, cookie names and domain, directory-login mode and profile
 * URL read by WebApiUserProvider.
 */
namespace eDocument.Core.Web
{
    public interface IJwtConfigurationSettings
    {
        int JwtTokenLifetimeMinutes { get; set; }
        string JwtTokenKey { get; set; }
        string JwtCookieDomain { get; set; }
        string JwtCookieName { get; set; }
        string JwtAdminCookieName { get; set; }
        bool IsAd { get; set; }
        string ChangeIdPortenProfileUrl { get; set; }
    }
}
