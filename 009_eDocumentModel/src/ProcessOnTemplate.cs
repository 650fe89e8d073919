/*
 * Link row binding a process to a template with a sequence number, a comment and an async flag,
 * with navigation properties to both sides loaded through ProcessId and TemplateId.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace eDocument.Model
{
    [Obsolete("Use ProcessOnSubscription", false)]
    [Serializable]
    [Table("ProcessOnEDocumentTemplate")]
    public class ProcessOnTemplate
    {
        [Key]
        [Column("ProcessOnEDocumentTemplateID")]
        public Guid Id { get; set; }
        [Column("ProcessID")]
        public Guid ProcessId { get; set; }
        [Column("eDocumentTemplateID")]
        public Guid TemplateId { get; set; }
        public int Sequence { get; set; }
        public string Comment { get; set; }
        public bool IsAsync { get; set; }

        [ForeignKey(nameof(ProcessId))]
        public Process Process { get; set; }

        [ForeignKey(nameof(TemplateId))]
        public Template Template { get; set; }

        /// <summary>
        /// Sets the two ids, generates a new Id and empties Comment; Sequence stays 0 and IsAsync
        /// is set false explicitly.
        /// </summary>
        public ProcessOnTemplate(Guid processId, Guid templateId)
        {
            ProcessId = processId;
            TemplateId = templateId;
            Id = Guid.NewGuid();
            Comment = string.Empty;
            IsAsync = false;
        }

        /// <summary>
        /// Leaves Id, ProcessId and TemplateId at Guid.Empty, so callers must set them; only
        /// Comment is initialized.
        /// </summary>
        public ProcessOnTemplate()
        {
            Comment = string.Empty;
        }
    }
}
