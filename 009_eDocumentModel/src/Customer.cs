/*
 * Maps a customer row of the Consumer table and exposes it through IConsumer. The class holds
 * contact data, license limits and counters, template sync results, encryption settings and links
 * to a parent and a creator. Several columns keep the Consumer naming while the properties say
 * Customer, so Column attributes carry the mapping. The Serializable attribute lets instances go
 * through runtime serialization.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using eDocument.Core.Actions;

namespace eDocument.Model
{
    [Serializable]
    [Table("Consumer")]
    public class Customer : IConsumer
    {
        /// <summary>
        /// Sets nine text fields to empty strings so they start non-null. Other strings, such as
        /// Username, Name, EmailAddress and Telefax, stay null until assigned.
        /// </summary>
        public Customer()
        {
            Comment = string.Empty;
            HttpPostUrl = string.Empty;
            Address1 = string.Empty;
            Address2 = string.Empty;
            Zip = string.Empty;
            City = string.Empty;
            Telephone = string.Empty;
            PropertyBag = string.Empty;
            AvailableCultures = string.Empty;
        }

        [Key]
        [Column("ConsumerID")]
        public Guid Id { get; set; }

        /// <summary>
        /// An alias for Id under the name ConsumerID. It is not mapped, so it adds no column, and
        /// reads and writes pass straight to Id.
        /// </summary>
        [NotMapped]
        public Guid ConsumerID { get => Id; set => Id = value; }

        /// <summary>
        /// Required, VARCHAR(200) and under a unique index, so the database refuses a missing
        /// username or one another customer already uses.
        /// </summary>
        [Index(IsUnique = true)]
        [StringLength(200)]
        [Required]
        [Column(TypeName = "VARCHAR")]
        public string Username { get; set; }

        [StringLength(200)]
        [Required]
        [Column(TypeName = "VARCHAR")]
        public string Name { get; set; }

        public string Comment { get; set; }

        public string Password { get; set; }

        public DateTime CreatedOn { get; set; }

        public string Address1 { get; set; }

        public string Address2 { get; set; }

        public string Zip { get; set; }

        public string City { get; set; }

        public string Telephone { get; set; }

        public string Telefax { get; set; }

        public string EmailAddress { get; set; }

        public string EmailAddressAbortedProcess { get; set; }

        public string Url { get; set; }

        public string Frontpage { get; set; }

        /// <summary>
        /// Stored in the column named Vpn, whatever the property name says.
        /// </summary>
        [Column("Vpn")]
        public string ImageUrl { get; set; }

        public bool IsTest { get; set; }

        public int InstallationTypeCode { get; set; }

        public string HttpPostUrl { get; set; }

        public string OrgNo { get; set; }

        public string PropertyBag { get; set; }

        public string AvailableCultures { get; set; }
        public int OperationModel { get; set; }

        /// <summary>
        /// Marked Obsolete, with a warning to read modules through license info rather than from
        /// this column.
        /// </summary>
        [Obsolete("Vær helt sikker på at du ønsker å hente de herfra, og ikke via licenseInfo!")]
        public string AdditionalModules { get; set; }

        /// <summary>
        /// Optional links to the creating customer, stored in CreatedByConsumerID, and to a
        /// destination system; either may be null.
        /// </summary>
        [Column("CreatedByConsumerID")]
        public Guid? CreatedByCustomerId { get; set; }
        public Guid? DestinationSystemId { get; set; }

        public string JsonProperties { get; set; }

        public string CssUrl { get; set; }
        public bool IsPrivate { get; set; }

        public bool IsCreatedBySuperAdmin { get; set; }


        /// <summary>
        /// Most license fields pair a Max limit with a Current count for the same category. This
        /// class only stores them and never compares the two or enforces a limit.
        /// </summary>
        public int LicenseType { get; set; }
        public Guid? LicenseKey { get; set; }
        public bool IsLicenseActive { get; set; }
        public string LicenseKeyActivatedOnMachineName { get; set; }
        public DateTime? LicenseKeyActivatedOn { get; set; }
        public string LicenseKeyActivatedByAdminUserEmail { get; set; }
        public int LicenseMaxActiveFormsCount { get; set; }
        public int LicenseMaxAdminUserCount { get; set; }
        public int LicenseMaxDesignerAdminUserCount { get; set; }
        public int LicenseMaxDesigner2AdminUserCount { get; set; }
        public int LicenseMaxPriroroCaseAdminUserCount { get; set; }
        public int LicenseMaxCustomerCount { get; set; }
        public int LicenseCurrentActiveFormsCount { get; set; }
        public int LicenseCurrentAdminUserCount { get; set; }
        public int LicenseCurrentDesignerAdminUserCount { get; set; }
        public int LicenseCurrentPriroroCaseAdminUserCount { get; set; }
        public int LicenseCurrentCustomerCount { get; set; }
        public DateTime? LicenseLastRequestedOn { get; set; }
        public int LicenseCurrentInstanceCount { get; set; }
        public DateTime? TemplateSyncOn { get; set; }
        public bool TemplateSyncIsSuccess { get; set; }
        public string TemplateSyncResultData { get; set; }
        public string OnPremisePriroroVersion { get; set; }
        public bool IsTemplateSyncCustomer { get; set; }
        public bool NeedsSuperAdminVerification { get; set; }
        public bool IsVerifiedBySuperAdmin { get; set; }
        public Guid? CreatedByAdminUserId { get; set; }
        public string CreatedByAdminUserEmail { get; set; }
        public bool IsSystemSourceCustomer { get; set; }
        /// <summary>
        /// Deletion is kept as a flag on the row, and nothing in this class filters on it.
        /// </summary>
        public bool IsDeleted { get; set; }
        public int? EncryptionMode { get; set; }
        public Guid? EncryptionKeyId { get; set; }
        /// <summary>
        /// Optional parent customer, stored in the ParentConsumerID column; null when there is no
        /// parent.
        /// </summary>
        [Column("ParentConsumerID")]
        public Guid? ParentCustomerId { get; set; }
        public string AzureAdTenantId { get; set; }

    }
}
