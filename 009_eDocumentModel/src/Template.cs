/*
 * Entity Framework row for the eDocumentTemplate table, describing a template, its owning
 * customer, its current version id, publish and delete flags, cultures and editing locks. The
 * constructor only stamps CreatedOn and clears Comment, so callers or Entity Framework fill
 * everything else.
 */
namespace eDocument.Model {
    using eDocument.Core.Actions;

    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    [Table("eDocumentTemplate")]
    public class Template : ITemplate
    {
        [Key]
        [Column("eDocumentTemplateID")]
        public System.Guid Id { get; set; }
        public string Name { get; set; }

        /// <summary>
        /// FormId is required, stored as VARCHAR and at most 200 characters long. Together with
        /// CustomerId it forms the unique IX_FormId_CustomerId index, so one FormId may appear
        /// under two customers but not twice under one.
        /// </summary>
        [Column("FormID", TypeName = "VARCHAR")]
        [Required]
        [StringLength(maximumLength: 200)]
        [Index("IX_FormId_CustomerId", 1, IsUnique = true)]
        public string FormId { get; set; }

        [Column("UploadedByConsumerID")]
        [Index("IX_FormId_CustomerId", 2, IsUnique = true)]
        public System.Guid CustomerId { get; set; }
        public int Visibility { get; set; }

        public System.DateTime CreatedOn { get; set; }

        [Column("CurrentEDocumentTemplateVersionID")]
        public System.Guid CurrentVersionId { get; set; }
        public bool IsDeleted { get; set; }
        public bool IsPublished { get; set; }
        public Nullable<System.Guid> TemplateRepositoryId { get; set; }

        public string TemplateRepositoryUrl { get; set; }

        /// <summary>
        /// The Obsolete attribute has error set to true, so any reference to this property fails to
        /// compile.
        /// </summary>
        [Obsolete("Not in use", error: true)]
        public bool IsPrefillEnabled { get; set; }
        public string Comment { get; set; }

        [Obsolete("Should always be true")]
        public bool FriendlyPDFResponse { get; set; }

        [Obsolete("Should always be true")]
        public bool FriendlyPDFPrint { get; set; }
        public bool UpdateSavedToCurrentVersion { get; set; }

        [Column("XftId")]
        public Nullable<System.Guid> PdfTemplateId { get; set; }

        /// <summary>
        /// Customer is resolved through CustomerId, which maps to the UploadedByConsumerID column.
        /// </summary>
        [ForeignKey(nameof(CustomerId))]
        public Customer Customer { get; set; }

        public string CaseColumns { get; set; }

        public string InstanceName { get; set; }

        public string AvailableCultures { get; set; }

        public string DefaultCulture { get; set; }


        public Nullable<System.Guid> CurrentlyEditedByAdminUserId { get; set; }
        
        public bool IsMaintainedInWebDesigner { get; set; }

        public bool IsLockedBySuperAdmin { get; set; }


        public Template()
        {
            this.CreatedOn = System.DateTime.Now;
            this.Comment = String.Empty;
        }
    }
}
