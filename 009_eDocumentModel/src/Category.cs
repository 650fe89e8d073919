/*
 * Maps a template category row of the eDocumentTemplateCategory table. The category belongs to a
 * customer through the ConsumerID column and may link to another category.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace eDocument.Model
{
    [Table("eDocumentTemplateCategory")]
    public class Category
    {
        /// <summary>
        /// Sets Code, Description and ImageUrl to empty strings; Name and Caption stay null.
        /// </summary>
        public Category()
        {
            Code = string.Empty;
            Description = string.Empty;
            ImageUrl = string.Empty;
        }

        /// <summary>
        /// PK
        /// </summary>
        [Key]
        [Column("eDocumentTemplateCategoryID")]
        public Guid Id { get; set; }

        public string Code { get; set; }

        public string Name { get; set; }

        public string Description { get; set; }


        [Column("ConsumerID")]
        public Guid CustomerId { get; set; }


        [ForeignKey("CustomerId")]
        public Customer Customer { get; set; }


        public DateTime CreatedOn { get; set; }

        public string Caption { get; set; }

        public string ImageUrl { get; set; }


        /// <summary>
        /// Returns Name, so a category displays by its name and yields null when Name is unset.
        /// </summary>
        public override string ToString()
        {
            return Name;
        }

        public Guid? LinkedCategoryId { get; set; }
    }
}
