/*
 * Row of the MailDistributionList table naming a list owned by one consumer; addresses are joined
 * to it through MailAddressOnMailDistributionList rows.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace eDocument.Model
{
    [Table("MailDistributionList")]
    public class MailDistributionList
    {
        [Key]
        [Column("MailDistributionListID")]
        public Guid MailDistributionListID { get; set; }
        public string Name { get; set; }
        public string Comment { get; set; }
        public DateTime CreatedOn { get; set; }
        [Column("ConsumerID")]
        public Guid CustomerId { get; set; }
    }
}
