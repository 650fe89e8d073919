/*
 * Row of the DependentValue table holding a field name and value tied to one KeyValue row through
 * KeyValueID; no foreign key is declared, so the link is by value only.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace eDocument.Model
{
    [Table("DependentValue")]
    public class DependentValue
    {
        [Key]
        [Column("DependentValueID")]
        public Guid DependentValueID { get; set; }

        [Column("KeyValueID")]
        public Guid KeyValueID { get; set; }

        public string FieldValue { get; set; }

        public string FieldName { get; set; }
    }
}
