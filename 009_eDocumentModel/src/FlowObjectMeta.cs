/*
 * Row of the FlowObjectMeta table holding one named value with a display caption for a flow
 * object, linked by FlowObjectID without a declared foreign key.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace eDocument.Model
{
    [Table("FlowObjectMeta")]
    public class FlowObjectMeta
    {
        [Key]
        [Column("FlowObjectMetaID")]
        public Guid FlowObjectMetaID { get; set; }
        [Column("FlowObjectID")]
        public Guid FlowObjectID { get; set; }
        public string Name { get; set; }
        public string Caption { get; set; }
        public string Value { get; set; }
    }
}
