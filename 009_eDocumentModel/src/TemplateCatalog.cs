/*
 * Named catalog of templates keyed by Id, where Name and the creating consumer id are required,
 * plus a sharing flag.
 */
namespace eDocument.Model
{
    using System;
    using System.ComponentModel.DataAnnotations;

	public class TemplateCatalog {
        [Key]
        public Guid Id { get; set; }

        [Required]
        public string Name { get; set; }

        [Required]
        public Guid CreatedByConsumerId { get; set; }

        public bool IsSharedWithSeveral { get; set; }
    }
}
