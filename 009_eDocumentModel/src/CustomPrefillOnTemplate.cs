/*
 * Link row assigning a custom prefill to a template; the pair of ids is the composite key, so a
 * given prefill can be attached to a given template only once.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace eDocument.Model
{
    public class CustomPrefillOnTemplate
    {
        [Key]
        [Column(Order = 0)]
        public Guid PrefillId { get; set; }
        [Key]
        [Column(Order = 1)]
        public Guid TemplateId { get; set; }

        [ForeignKey(nameof(PrefillId))]
        public CustomPrefill CustomPrefill { get; set; }

        [ForeignKey(nameof(TemplateId))]
        public Template Template { get; set; }
    }
}
