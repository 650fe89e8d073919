/*
 * Stores one customer's Enhetsregisteret username and password in the EnhetsregisteretConsumer
 * table, linked to the customer through the ConsumerID column.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace eDocument.Model
{
    [Table("EnhetsregisteretConsumer")]
    public class EnhetsregisteretCustomer
    {
        [Key]
        [Column("EnhetsregisteretConsumerID")]
        public Guid Id { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }
        [Column("ConsumerID")]
        public Guid CustomerId { get; set; }

    }
}
