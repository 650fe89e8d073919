/*
 * Row of the KeyValue table holding one captioned field value for a field relation, tied to a
 * template, a subscription and the consumer that created it.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace eDocument.Model
{
    [Table("KeyValue")]
    public class KeyValue
    {
        [Key]
        [Column("KeyValueID")]
        public Guid KeyValueID { get; set; }
        public string FieldRelationName { get; set; }
        public string FieldCaption { get; set; }
        public string FieldValue { get; set; }
        /// <summary>
        /// StartDate, EndDate and Sequence are nullable, so a value may have no validity window or
        /// position.
        /// </summary>
        public DateTime? StartDate { get; set; }
        public DateTime? EndDate { get; set; }
        public int? Sequence { get; set; }
        [Column("CreatedByConsumerID")]
        public Guid CreatedByConsumerID { get; set; }
        [Column("eDocumentTemplateID")]
        public Guid eDocumentTemplateID { get; set; }
        [Column("SubscriptionID")]
        public Guid SubscriptionID { get; set; }
        [Column("FieldRelationID")]
        public Guid FieldRelationID { get; set; }
        /// <summary>
        /// Nullable, so a row may stand without a parent; the other ids are non-nullable and always
        /// hold a value, even if only Guid.Empty.
        /// </summary>
        [Column("ParentKeyValueID")]
        public Guid? ParentKeyValueID { get; set; }
    }
}
