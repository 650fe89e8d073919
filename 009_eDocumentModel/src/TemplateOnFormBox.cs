/*
 * Join row keyed by template id, then form box id. The Obsolete attribute with error set to true
 * makes every reference to this type fail to compile.
 */
namespace eDocument.Model {
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    [Obsolete("FormBox is now attached to subscription.", error: true)]
    public class TemplateOnFormBox
    {
        [Key]
        [Column(Order = 1)]
        public System.Guid TemplateId { get; set; }

        [Key]
        [Column(Order = 2)]
        public System.Guid FormBoxId { get; set; }
    }
}
