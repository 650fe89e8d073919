/*
 * Links an action to a response item type through its own Id instead of a composite key, so the
 * same pair can appear more than once. Importable is stored with each link.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace eDocument.Model
{
    [Table("ResponseItemTypeOnAction")]

    public class ResponseItemTypeOnAction
    {
        [Key]
        [Column("ResponseItemTypeOnActionID")]
        public Guid Id { get; set; }

        [Column("ActionID")]
        public Guid ActionId { get; set; }

        [Column("ResponseItemTypeID")]
        public Guid ResponseItemTypeId { get; set; }

        public string Comment { get; set; }

        public bool Importable { get; set; }


    }
}
