/*
 * Row of the ReadMore table holding a caption and url created by one consumer;
 * ReadMoreOnSubscription rows attach it to subscriptions.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace eDocument.Model
{
    [Table("ReadMore")]
    public class ReadMore
    {
        [Key]
        [Column("ReadMoreID")]
        public Guid ReadMoreID { get; set; }
        public string Caption { get; set; }
        public string Url { get; set; }
        [Column("CreatedByConsumerID")]
        public Guid CreatedByConsumerID { get; set; }
    }
}
