/*
 * Link row placing a mail address on a distribution list; the two ids form the composite key in
 * the given order, so an address appears on a list at most once.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace eDocument.Model
{
    [Table("MailAddressOnMailDistributionList")]
    public class MailAddressOnMailDistributionList
    {
        [Key]
        [Column("MailAddressID", Order = 1)]
        public Guid MailAddressID { get; set; }
        [Key]
        [Column("MailDistributionListID", Order = 2)]
        public Guid MailDistributionListID { get; set; }
        public string Comment { get; set; }
    }
}
