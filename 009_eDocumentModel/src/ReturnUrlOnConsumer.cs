/*
 * Row of the ReturnUrlOnConsumer table keyed by consumer id, so each consumer has at most one set
 * of send, abort and save urls.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace eDocument.Model
{
    [Table("ReturnUrlOnConsumer")]
    public class ReturnUrlOnConsumer
    {
        [Key]
        [Column("ConsumerID")]
        public Guid ConsumerID { get; set; }
        public string SendUrl { get; set; }
        public string AbortUrl { get; set; }
        public string SaveUrl { get; set; }
    }
}
