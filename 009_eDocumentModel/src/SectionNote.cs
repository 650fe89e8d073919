/*
 * Entity for a note on a section of an instance, mirroring the SectionNote table built by the
 * section notes migrations.
 */
namespace eDocument.Model
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    [Table("SectionNote")]
    public class SectionNote
    {
        [Key]
        public Guid Id { get; set; }

        /// <summary>
        /// Navigation resolved through InstanceId below, whose foreign key deletes notes along with
        /// their instance.
        /// </summary>
        [ForeignKey("InstanceId")]
        public Instance Instance { get; set; }
        
        public Guid  InstanceId { get; set; } 
       
        public Guid CreatedByUserId { get; set; }

        public DateTime CreatedOn { get; set; }
        
        public string SectionId { get; set; }

        public string ContainerId  { get; set; }

        /// <summary>
        /// Nullable, matching the migration's optional column.
        /// </summary>
        public DateTime? LastEditedOn { get; set; }
        
        public string NoteBody { get; set; }

        public bool IsPrivate { get; set; }
    }
}
