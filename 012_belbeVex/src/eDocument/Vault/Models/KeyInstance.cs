/*
 * Entity for one RSA key pair of a Key; Size is passed as the RSA key size in bits when Crypto
 * opens the container.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json.Linq;

namespace eDocument.Vault.Models
{
    public sealed class KeyInstance
    {
        [Key]
        public Guid Id { get; set; }

        public Guid KeyId { get; set; }

        public string Status { get; set; }

        public DateTime CreatedOn { get; set; }

        public int Size { get; set; }

        /// <summary>
        /// keyBinary is the exported CSP blob, written Base64-encoded as the "key" property; Status
        /// is not included.
        /// </summary>
        public JObject ToJson(byte[] keyBinary)
        {
            var result = new JObject(
                new JProperty("id", Id),
                new JProperty("keyId", KeyId),
                new JProperty("size", Size),
                new JProperty("createdOn", CreatedOn),
                new JProperty("key", Convert.ToBase64String(keyBinary))
                );
            return result;
        }
    }
}
