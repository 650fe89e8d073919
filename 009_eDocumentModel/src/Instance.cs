using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using eDocument.Core;
using eDocument.Core.Actions;

namespace eDocument.Model
{
	[Table("eDocumentInstance")]

    public class Instance : IInstance
	{
		/// <summary>
		/// Both strings start empty instead of null, so new instances never hold null in these
		/// columns.
		/// </summary>
		public Instance()
		{
			ExternalReferenceId	= string.Empty;
			QueryString			= string.Empty;
		}

		[Key]
		[Column("eDocumentInstanceId")]
		public Guid Id { get; set; }

        //used for linking to a autosave instance that was not saved
        [Index]
        public Guid? AutosaveId { get; set; }

        //used for knowing if this instance was created by autosave or user
        public bool IsCreatedByAutosave { get; set; }

		[Column("SubmitUserID")]
		public Guid SubmitUserId { get; set; }

		[Column("eDocumentTemplateVersionID")]
        public Guid TemplateVersionId { get; set; }

		/// <summary>
		/// ConsumerId of the user who added/uplaoded the Instance
		/// </summary>
		[Column("SubmittedByConsumerID")]
		public Guid CustomerId { get; set; }

        /// <summary>
        /// ReferenceNumber is unique over the whole table, not per customer.
        /// </summary>
        [Column("ReferenceNumber", TypeName="VARCHAR")]
        [Index("IX_eDocumentInstance_ReferenceNumber", IsUnique = true)]
        [StringLength(200)]
		public string RefId { get; set; }
		
		/// <summary>
		/// matches eDocumentName
		/// </summary>
		public string Name { get; set; }
	
		[Column("ExternalReferenceID")]
		public string ExternalReferenceId { get; set; }

		public string QueryString { get; set; }

		public bool IsSaved { get; set; }
		public bool IsSubmitted { get; set; }

		/// <summary>
		/// Not mapped, so Hash is never persisted and is lost when the entity is reloaded.
		/// </summary>
		[NotMapped]
		public string Hash { get; set; }

		/// <summary>
		/// Period tied to this instance.
		/// </summary>
		public Guid? PeriodOnSubscriptionId { get; set; }

		/// <summary>
		/// Marks a instance as deleted from the latest lookup by the API.
		/// </summary>
		public bool IsDeleted { get; set; }

		public DateTime CreatedOn { get; set; }
		public DateTime? SavedOn { get; set; }
		public DateTime? SubmittedOn { get; set; }

		/// <summary>
		/// Period tied to this instance.
		/// </summary>
		[Column("PeriodOnSubscriptionId")]
		[Index]
		public Guid? PeriodId { get; set; }

        /// <summary>
        /// Marks a instance as deleted from the latest lookup by the DeletedInstanceChecker.
        /// </summary>
        public DateTime? CoreModelDeletedOn { get; set; }

        // stating whether the core instance data is deleted or not
        public bool IsCoreModelDeleted { get; set; }
        
        
        // time when last deletion check on this instance was made
        public DateTime? DeletionCheckedOn { get; set; }

        // code for why a instance could not be deleted
        public int? NotDeletedReasonCode { get; set; }

        // if a instance could not be deleted this property may hold additional detail about the reason
        public string NotDeletedReasonInfo { get; set; }

        public Guid? EncryptionKeyId { get; set; }

        /// <summary>
        /// Navigation to the submitting customer, joined through the SubmittedByConsumerID column.
        /// </summary>
        [ForeignKey("CustomerId")]
        public Customer Customer { get; set; }

	    public string FlowUserFields { get; set; } //json filled with fields and mapvalues, used by flowrule calculation

	    public string Meta { get; set; }
    }
}
