/*
 * Entity for a customer's key that points at its current KeyInstance through ActiveKeyInstanceId;
 * its CustomerId, together with an instance's KeyId, names the CSP key container in Crypto.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json.Linq;

namespace eDocument.Vault.Models
{
    public sealed class Key
    {
        [Key]
        public Guid Id { get; set; }

        public Guid ActiveKeyInstanceId { get; set; }

        public Guid CustomerId { get; set; }

        public string Status { get; set; }

        public DateTime CreatedOn { get; set; }

        public Guid? VapourClientId { get; set; }



        /// <summary>
        /// Status and VapourClientId are left out of the JSON.
        /// </summary>
        public JObject ToJson()
        {
            var result = new JObject(
                new JProperty("id", Id),
                new JProperty("customerId", CustomerId),
                new JProperty("createdOn", CreatedOn),
                new JProperty("activeKeyInstanceId", ActiveKeyInstanceId)
                );
            return result;
        }
    }
}
