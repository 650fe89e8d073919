/*
 * Holds one client record: a Guid key, a name, a token string and a customer Guid.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace eDocument.Vault.Models
{
    public class VapourClient
    {
        /// <summary>
        /// Primary key, which stays Guid.Empty unless a value is assigned.
        /// </summary>
        [Key]
        public Guid Id { get; set; }

        public string Name { get; set; }

        /// <summary>
        /// Stored exactly as assigned.
        /// </summary>
        public string Token { get; set; }

        public Guid CustomerId { get; set; }
    }
}
