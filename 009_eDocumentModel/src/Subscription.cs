/*
 * Entity Framework row for the Subscription table that ties a template to the customers who
 * created and subscribed to it. It also holds publisher and subscriber activity flags and date
 * ranges, sign, process and validation mode numbers, and optional links to a flow process, form
 * box, xsl, destination system and category. It implements ISubscription, so code that goes
 * through that interface reads these same values.
 */
namespace eDocument.Model {
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    [Serializable]
    [Table("Subscription")]
    public class Subscription : eDocument.Core.Actions.ISubscription
    {
        [Key]
        [Column("SubscriptionID")]
        public System.Guid Id { get; set; }

        [Column("SubscribedByConsumerID")]
        public System.Guid SubscribedByCustomerId { get; set; }

        [Column("eDocumentTemplateID")]
        public System.Guid TemplateId { get; set; }

        /// <summary>
        /// CreatedByCustomerId maps to ConsumerID, while SubscribedByCustomerId above maps to
        /// SubscribedByConsumerID, so the two customer ids stay separate.
        /// </summary>
        [Column("ConsumerID")]
        public System.Guid CreatedByCustomerId { get; set; }

        /// <summary>
        /// The Obsolete attribute has error set to false, so any use compiles with only a warning,
        /// and the property is still mapped to its own column.
        /// </summary>
        [Obsolete("XftId should be set on template, not on subscription", false)]
        [Column("MimelioBlankettID")]
        public Nullable<System.Guid> XftId { get; set; }
        public string Comment { get; set; }
        public System.DateTime CreatedOn { get; set; }
        public Nullable<System.DateTime> FromDate { get; set; }
        public Nullable<System.DateTime> ToDate { get; set; }
        
        /// <summary>
        /// PublisherIsActive can't be null, while SubscriberIsActive can, and a caller must handle
        /// null separately from false.
        /// </summary>
        [Column("IsActive")]
        public bool PublisherIsActive { get; set; }

        [Column("ConsumerIsActive")]
        public Nullable<bool> SubscriberIsActive { get; set; }
        public Nullable<System.DateTime> ConsumerFromDate { get; set; }
        public Nullable<System.DateTime> ConsumerToDate { get; set; }

        public int SignMode { get; set; }

        public int SignObject { get; set; }

        public int ProcessMode { get; set; }

        public string PropertyBag { get; set; }

        public string AvailableCultures { get; set; }

        public bool DifiSign { get; set; }

        public Nullable<int> SecurityLevel { get; set; }

        [Column("DestinationSystemID")]
        public Nullable<System.Guid> DestinationSystemId { get; set; }

        public int ForwardValidationMode { get; set; }

        public int BackwardValidationMode { get; set; }

        public Nullable<System.Guid> CategoryId { get; set; }

        public Nullable<System.Guid> FlowProcessId { get; set; }
        public string CaseTitle { get; set; }

        public Nullable<System.Guid> FormBoxId { get; set; }

        public Nullable<System.Guid> XslId { get; set; }

        public Nullable<System.Guid> MailReceiptId { get; set; }

        public string ActionParameters { get; set; }
        
        /// <summary>
        /// Navigation to the template row whose key equals TemplateId.
        /// </summary>
        [ForeignKey(nameof(TemplateId))]
        public Template Template { get; set; }
        
        public bool IsWizardCreated { get; set; }

        public bool IsWizardCompleted { get; set; }

        public bool IsWizardAwaitingLicenseChanges { get; set; }

        public string WizardData { get; set; }

        public string IdentityProviders { get; set; }



        public Nullable<int> DeleteSavedInstancesTime { get; set; }

        public Nullable<int> DeleteSubmittedInstancesTime { get; set; }

        public Nullable<int> EncryptionMode { get; set; }

        /// <summary>
        /// Sets the three strings to empty so a new row starts with non-null text, and stamps
        /// CreatedOn with local time from DateTime.Now.
        /// </summary>
        public Subscription()
        {
            Comment = String.Empty;
            PropertyBag = String.Empty;
            AvailableCultures = String.Empty;
            CreatedOn = DateTime.Now;
        }
    }
}
