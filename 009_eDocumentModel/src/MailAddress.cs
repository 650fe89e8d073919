/*
 * Row of the MailAddress table holding a named mail address with a comment for one consumer;
 * CustomerId maps to the ConsumerID column.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace eDocument.Model
{
    [Table("MailAddress")]
    public class MailAddress
    {
        [Key]
        [Column("MailAddressID")]
        public Guid MailAddressID { get; set; }
        public string Name { get; set; }
        public string Address { get; set; }
        public string Comment { get; set; }
        public DateTime CreatedOn { get; set; }
        [Column("ConsumerID")]
        public Guid CustomerId { get; set; }
    }
}
