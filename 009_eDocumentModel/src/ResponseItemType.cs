/*
 * Maps a row of the ResponseItemType table: a named kind of response item with a TypeName string,
 * a caption, a comment and a hidden flag.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace eDocument.Model
{
    [Table("ResponseItemType")]
    public class ResponseItemType
    {
        [Key]
        [Column("ResponseItemTypeID")]
        public Guid Id { get; set; }

        public string Name { get; set; }

        public string Comment { get; set; }

        public string TypeName { get; set; }

        public bool IsHidden { get; set; }

        public string Caption { get; set; }
    }
}
