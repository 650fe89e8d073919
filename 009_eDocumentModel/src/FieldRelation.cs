/*
 * Maps a named field relation within one template of one customer, with a caption, a description
 * and a required flag. ParentFieldRelationName refers to a parent by name rather than by Id, so
 * renaming a parent means updating the children that name it.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace eDocument.Model
{
    [Table("FieldRelation")]
    public class FieldRelation
    {
        [Key]
        [Column("FieldRelationID")]
        public Guid Id { get; set; }
        [Column("ConsumerID")]
        public Guid CustomerId { get; set; }
        [Column("eDocumentTemplateID")]
        public Guid TemplateId { get; set; }

  
        public string Name { get; set; }
        public string Caption { get; set; }
        public string Description { get; set; }
        public string ParentFieldRelationName { get; set; }
        public bool IsRequired { get; set; }

    }
}
