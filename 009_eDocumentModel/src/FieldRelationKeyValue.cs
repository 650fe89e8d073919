/*
 * Entity for the KeyValue table, pairing a field relation and a subscription under its own GUID
 * key.
 */
namespace eDocument.Model
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    [Table("KeyValue")]
    public class FieldRelationKeyValue
    {
        [Key]
        [Column("KeyValueID")]
        public Guid Id { get; set; }

        [Column("FieldRelationID")]
        public Guid FieldRelationId { get; set; }

        [Column("SubscriptionID")]
        public Guid SubscriptionId { get; set; }
        /// <summary>
        /// Unattributed, so it maps by convention to a column of the same name.
        /// </summary>
        public string FieldRelationName { get; set; }
    }
}
