/*
 * Entity for the XmlIntegrationDataApdater table, tied to a subscription by GUID; the table and
 * key column names are mapped exactly as spelled.
 */
namespace eDocument.Model
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    [Table("XmlIntegrationDataApdater")]
    public class FieldRelationXmlIntegrationDataAdapter
    {
        [Key]
        [Column("XmlIntegrationDataApdaterID")]
        public Guid Id { get; set; }

        [Column("SubscriptionID")]
        public Guid SubscriptionId { get; set; }
        public string FieldRelationName { get; set; }
    }
}
