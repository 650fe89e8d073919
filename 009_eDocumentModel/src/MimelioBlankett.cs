/*
 * Entity for MimelioBlankett rows: name, comment, owner GUID and creation time.
 */
namespace eDocument.Model
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    [Table("MimelioBlankett")]
    public class MimelioBlankett
    {
        [Key]
        [Column("MimelioBlankettID")]
        public Guid Id { get; set; }
        public string Name { get; set; }

        public string Comment { get; set; }

        /// <summary>
        /// Property CustomerId maps to column ConsumerID, so raw SQL must use the column name.
        /// </summary>
        [Column("ConsumerID")]
        public Guid CustomerId { get; set; }

        public DateTime CreatedOn { get; set; }
    }
}
