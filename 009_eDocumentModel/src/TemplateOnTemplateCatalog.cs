/*
 * Join row placing a template in a template catalog, with a composite key ordered by template id
 * first, then catalog id.
 */
namespace eDocument.Model
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

	public class TemplateOnTemplateCatalog
    {
        [Key]
        [Column(Order = 1)]
        public System.Guid TemplateId { get; set; }

        [Key]
        [Column(Order = 2)]
        public System.Guid TemplateCatalogId { get; set; }
    }
}
