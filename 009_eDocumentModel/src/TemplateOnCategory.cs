/*
 * Join row linking a template to a category, keyed by the template id and category id in that
 * order. The two-argument constructor fills both keys and sets Description to empty, and the
 * parameterless one sets nothing so Entity Framework can create instances.
 */
namespace eDocument.Model {
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    [Table("eDocumentTemplateOnEDocumentTemplateCategory")]
    public class TemplateOnCategory
    {
        [Key]
        [Column("eDocumentTemplateID", Order = 1)]
        public System.Guid TemplateId { get; set; }

        [Key]
        [Column("eDocumentTemplateCategoryID", Order = 2)]
        public System.Guid CategoryId { get; set; }

        [ForeignKey(nameof(CategoryId))]
        public Category Category { get; set; }

        [ForeignKey(nameof(TemplateId))]
        public Template Template { get; set; }

        public string Description { get; set; }

        public TemplateOnCategory(Guid templateId, Guid categoryId)
        {
            TemplateId = templateId;
            CategoryId = categoryId;
            Description = string.Empty;
        }

        public TemplateOnCategory()
        {
        }
    }
}
