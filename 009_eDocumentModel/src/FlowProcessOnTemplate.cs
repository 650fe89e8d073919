/*
 * Maps a link row in table FlowProcessOnEDocumentTemplate that ties a flow process to a template
 * and carries a CaseTitle. The context marks its DbSet obsolete at error level.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace eDocument.Model
{
    [Table("FlowProcessOnEDocumentTemplate")]
    public class FlowProcessOnTemplate
    {
        [Column("FlowProcessOnEDocumentTemplateID")]
        [Key]
        public Guid Id { get; set; }

        [Column("FlowProcessID")]
        public Guid FlowProcessId { get; set; }

        [Column("eDocumentTemplateID")]
        public Guid TemplateId { get; set; }

        public string CaseTitle { get; set; }
    }
}
