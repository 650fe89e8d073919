/*
 * Stores one data cell per submit user, code field column and row index. The three-part key,
 * ordered by Column Order, lets one user hold several rows for the same column.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace eDocument.Model
{
    [Table("SubmitUserOnCodeFieldColumn")]
    public class SubmitUserOnCodeFieldColumn
    {
        [Key]
        [Column("SubmitUserID", Order=1)]
        public Guid SubmitUserId { get; set; }

        [Key]
        [Column("CodeFieldColumnID", Order=2)]
        public Guid CodeFieldColumnId { get; set; }

        public string Data { get; set; }

        [Key]
        [Column(Order=3)]
        public int RowIndex { get; set; }



    }
}
