/*
 * Row of the CodeFieldColumn table holding a code string and the id of a CodeField row; no
 * navigation property or foreign key attribute is declared, so the link is by value only.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace eDocument.Model
{
    [Table("CodeFieldColumn")]
    public class CodeFieldColumn
    {
        [Key]
        [Column("CodeFieldColumnID")]
        public Guid CodeFieldColumnId { get; set; }
        [Column("CodeFieldID")]
        public Guid CodeFieldId { get; set; }
        public string Code { get; set; }
    }
}
