/*
 * Holds a customer's Dsf username, password and test flag in the DsfConsumer table, and exposes
 * them through the IPrefillSourceCredentials interface.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;
using eDocument.Controls;

namespace eDocument.Model
{
    [Table("DsfConsumer")]
    public class DsfCustomer : eDocument.Controls.IPrefillSourceCredentials
    {
        [Key]
        [Column("DsfConsumerID")]
        public Guid Id { get; set; }

        public string Username { get; set; }

        public string Password { get; set; }

        public bool IsTest { get; set; }

        [Column("ConsumerID")]
        public Guid CustomerId { get; set; }

        

    }
}
