using System;
using System.Web;
using System.Web.Security;
using eDocument.Model;
using Microsoft.AspNetCore.Cryptography.KeyDerivation;

namespace eDocument.Server.Administrator.User
{
    /// <summary>
    /// Signing an administrator in: the forms login, the password kept in session for the vault,
    /// and the API's cookie; and checking a password against the stored hash.
    /// </summary>
    public partial class LogIn : System.Web.UI.Page
    {
        public static void LoginUtil(AdminUser user, string password)
        {
            FormsAuthentication.SetAuthCookie(user.Username, false);
            HttpContext.Current.Session["pwd"] = password;
            ApiAdmin.Util.SetApiCookie(user);
        }

        /// <summary>
        /// True when the password hashes (PBKDF2 as Create.SetUserPassword stores it) to the user's
        /// stored hash with the user's salt.
        /// </summary>
        public static bool ValidPassword(AdminUser user, string password)
        {
            if (user.Salt == null || user.Password == null || password == null)
                return false;
            var hashed = Convert.ToBase64String(KeyDerivation.Pbkdf2(
                password: password,
                salt: user.Salt,
                prf: KeyDerivationPrf.HMACSHA1,
                iterationCount: 10000,
                numBytesRequested: 32));
            return hashed == user.Password;
        }
    }
}
