/*
 * Entity for a named PDF template owned by one consumer; the table and key column carry names that
 * differ from the class, so SQL must use the names in the attributes.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace eDocument.Model
{
    [Table("MimelioBlankett")]
    public class PdfTemplate
    {
        [Key]
        [Column("MimelioBlankettID")]
        public Guid Id { get; set; }
        public string Name { get; set; }
        public DateTime CreatedOn { get; set; }
        public string Comment { get; set; }
        [Column("ConsumerID")]
        public Guid CustomerId { get; set; }
    }
}
