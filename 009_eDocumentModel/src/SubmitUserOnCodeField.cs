/*
 * Link row between a submit user and a code field with attached Data text; the two ids form the
 * composite key, so each pair stores one Data value.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace eDocument.Model
{
    [Table("SubmitUserOnCodeField")]
    public class SubmitUserOnCodeField
    {
        [Key]
        [Column("SubmitUserID", Order = 1)]
        public Guid SubmitUserId { get; set; }
        [Key]
        [Column("CodeFieldID", Order = 2)]
        public Guid CodeFieldId { get; set; }
        public string Data { get; set; }
    }
}
