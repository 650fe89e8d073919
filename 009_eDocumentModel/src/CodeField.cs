/*
 * Row of the CodeField table holding one code string under the CodeFieldID key.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace eDocument.Model
{
    [Table("CodeField")]
    public class CodeField
    {
        [Key]
        [Column("CodeFieldID")]
        public Guid Id { get; set; }
        public string Code { get; set; }
    }
}
