/*
 * Tracks a bundle's status for a form box and can turn itself into an opaque string and back.
 * ToToken encrypts the bundle's JSON with AES under a key supplied by the caller, and FromToken
 * reverses this with the same key.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace eDocument.Model
{
    public class Bundle
    {
        [Key]
        public Guid Id { get; set; }
        public DateTime CreatedOn { get; set; }
        public DateTime? StatusUpdatedOn { get; set; }
        public string Status { get; set; }
        public string Token { get; set; }
        public Guid FormBoxId { get; set; }

        public Guid? AdminUserId { get; set; }
        public Guid? VapourClientId { get; set; }

        /// <summary>
        /// Serializes every public property, Token included, as compact JSON and prepends a fresh
        /// random IV to the ciphertext before Base64 encoding. The key must be 16, 24 or 32 bytes
        /// long. Example: 100 JSON bytes pad to 112, and the 16 IV bytes bring this to 128 bytes,
        /// or 172 Base64 characters.
        /// </summary>
        public string ToToken(byte[] key)
        {
            var obj = JObject.FromObject(this);
            var json = obj.ToString(Newtonsoft.Json.Formatting.None);
            using (var csp = new AesManaged())
            {
                var bytes = Encoding.UTF8.GetBytes(json);
                csp.Key = key;
                var en = csp.CreateEncryptor();
                var encryptedBytes = en.TransformFinalBlock(bytes, 0, bytes.Length);
                var finalBytes = new List<byte>(csp.IV);
                finalBytes.AddRange(encryptedBytes);
                var token = Convert.ToBase64String(finalBytes.ToArray());
                return token;
            }
        }

        /// <summary>
        /// Treats the first 16 bytes as the IV and decrypts the rest with the same key. Bad Base64,
        /// a token shorter than the IV, or a padding failure throws an exception rather than
        /// returning null.
        /// </summary>
        public static Bundle FromToken(string token, byte[] key)
        {
            using (var csp = new AesManaged())
            {
                var decodedBytes = Convert.FromBase64String(token);
                csp.Key = key;
                var iv = new byte[csp.IV.Length];
                Buffer.BlockCopy(decodedBytes, 0, iv, 0, iv.Length);
                csp.IV = iv;
                var ds = csp.CreateDecryptor();
                var decryptedBytes = ds.TransformFinalBlock(decodedBytes, iv.Length, decodedBytes.Length - iv.Length);
                var json = Encoding.UTF8.GetString(decryptedBytes);
                var obj = JsonConvert.DeserializeObject<Bundle>(json);
                return obj;
            }
        }

    }
}
