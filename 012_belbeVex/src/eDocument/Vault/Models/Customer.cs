/*
 * Entity Framework entity for a customer account, with Username unique and stored as VARCHAR(200)
 * so it can be indexed.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace eDocument.Vault.Models
{
    public class Customer
    {
        [Key]
        public Guid Id { get; set; }

        [Index(IsUnique = true)]
        [StringLength(200)]
        [Required]
        [Column(TypeName = "VARCHAR")]
        public string Username { get; set; }

        public string Name { get; set; }

        public Guid SaveResumeKeyId { get; set; }

        public DateTime CreatedOn { get; set; }
    }
}
