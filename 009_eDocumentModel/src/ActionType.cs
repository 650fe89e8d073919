/*
 * Maps a row of the ActionType table: a named kind of action with a TypeName string and flags for
 * remote transfer and hiding.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace eDocument.Model
{
    [Table("ActionType")]
    public class ActionType
    {
        [Key]
        [Column("ActionTypeID")]
        public Guid Id { get; set; }

        public string Name { get; set; }

        public string Comment { get; set; }

        public string TypeName { get; set; }

        public bool TransferToRemoteServer { get; set; }
        public bool IsHidden { get; set; }
    }
}
