/*
 * Declares Jwt with a static Create factory that accepts an ApiUser.
 */
namespace eDocument.Core.Web.Token
{
    public class Jwt
    {
        public static Jwt Create(ApiUser user)
        {
            return null;
        }
    }
}
