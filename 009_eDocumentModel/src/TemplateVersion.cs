/*
 * Entity Framework row for one version of a template, holding its numeric version, a draft flag,
 * an optional parent version, a publish date and the admin users who created, saved and activated
 * it.
 */
namespace eDocument.Model
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;



    [Table("eDocumentTemplateVersion")]
    public class TemplateVersion
    {
        [Key]
        [Column("eDocumentTemplateVersionID")]
        public Guid Id { get; set; }

        [Column("eDocumentTemplateID")]
        public Guid TemplateId { get; set; }

        public DateTime CreatedOn { get; set; }

        public double Version { get; set; }

        public DateTime? PublishDate { get; set; }

        public Guid MergeWithXftTemplateVersionID { get; set; }
        public string Comment { get; set; }

        [Obsolete("Not in use", error: true)]
        public int SignMode { get; set; }

        [Obsolete("Not in use", error: true)]
        public int SignObject { get; set; }

        [ForeignKey(nameof(TemplateId))]
        public Template Template { get; set; }

        public bool IsDraft { get; set; }

        public Guid? ParentVersionId { get; set; }


        public Guid? CreatedByAdminUserId { get; set; }
        public Guid? LastSavedByAdminUserId { get; set; }
        public Guid? ActivatedByAdminUserId { get; set; }


        /// <summary>
        /// Creates a version for the given template with a fresh Guid Id, CreatedOn in local time
        /// and an empty Comment. The parameterless constructor below sets nothing and leaves every
        /// value to Entity Framework or the caller.
        /// </summary>
        public TemplateVersion(Guid templateId)
        {
            this.Id = System.Guid.NewGuid();
            this.CreatedOn = System.DateTime.Now;
            this.Comment = String.Empty;

            this.TemplateId = templateId;
        }

        public TemplateVersion()
        {
        }
    }
}
