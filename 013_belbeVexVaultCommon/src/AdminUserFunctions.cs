/*
 * Hashes an admin user's password with PBKDF2 over a fresh random 16-byte salt, storing the Base64
 * hash and raw salt on the user.
 */
using eDocument.Vault.Models;
using Microsoft.AspNetCore.Cryptography.KeyDerivation;
using System;
using System.Security.Cryptography;

namespace eDocument.Vault.Common
{
    public class AdminUserFunctions
    {
        public static void SetUserPassword(AdminUser user, string password)
        {
            using (var rng = new RNGCryptoServiceProvider())
            {
                var saltBytes = new byte[16];
                rng.GetBytes(saltBytes);

                // 10,000 HMAC-SHA1 iterations give 32 bytes, so the Base64 string is 44
                // characters; the same salt is needed to reproduce it.
                var hashed = Convert.ToBase64String(KeyDerivation.Pbkdf2(password, saltBytes, KeyDerivationPrf.HMACSHA1, 10000, 32));

                user.Password = hashed;
                user.Salt = saltBytes;
            }
        }
    }
}
