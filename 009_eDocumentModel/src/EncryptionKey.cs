using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace eDocument.Model
{
    /// <summary>
    /// Key material registered for a customer, together with its source url and type.
    /// </summary>
    [Table("EncryptionKey")]
    public class EncryptionKey
    {
        [Key]
        [Column("EncryptionKeyId")]
        public Guid Id { get; set; }

        public string KeyName { get; set; }

        [Column("ConsumerId")]
        public Guid CustomerId { get; set; }

        public DateTime CreatedOn { get; set; }

        /// <summary>
        /// Contains the url from where a public key can be fetched and validated
        /// </summary>
        public string FromUrl { get; set; }

        /// <summary>
        /// Contains a base64 version of a pkcs#12
        /// </summary>
        public string PublicKey { get; set; }

        /// <summary>
        /// Stores the key type name
        /// </summary>
        public string KeyType { get; set; }

        public string Comment { get; set; }

        /// <summary>
        /// Navigation through CustomerId, which is stored in the ConsumerId column.
        /// </summary>
        [ForeignKey(nameof(CustomerId))]
        public Customer Customer { get; set; }
    }
}
