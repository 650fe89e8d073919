/*
 * Row of the ReturnUrlOnSubscription table keyed by subscription id, giving at most one set of
 * send, abort and save urls per subscription.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace eDocument.Model
{
    [Table("ReturnUrlOnSubscription")]
    public class ReturnUrlOnSubscription
    {
        [Key]
        [Column("SubscriptionID")]
        public Guid SubscriptionID { get; set; }
        public string SendUrl { get; set; }
        public string AbortUrl { get; set; }
        public string SaveUrl { get; set; }
    }
}
