/*
 * Link row attaching a ReadMore entry to a subscription with a Sequence number; keep the table and
 * key spellings in the attributes as written, since they name the table and column.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace eDocument.Model
{
    [Table("ReadMoreOnSusbscription")]
    public class ReadMoreOnSubscription
    {
        [Key]
        [Column("ReadMoreOnSusbscriptionID")]
        public Guid ReadMoreOnSusbscriptionID { get; set; }
        [Column("ReadMoreID")]
        public Guid ReadMoreID { get; set; }
        [Column("SubscriptionID")]
        public Guid SubscriptionID { get; set; }
        public int Sequence { get; set; }
    }
}
