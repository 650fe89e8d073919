/*
 * Maps two Entity Framework entities. DestinationSystem's Name and CustomerId share one unique
 * index, so a customer cannot hold two systems with the same name.
 * DestinationSystemOnTemplateOnBox holds a Properties string for each template, form box and
 * destination system triple.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity;
using eDocument.Core.Actions;

namespace eDocument.Model
{
    [Serializable]
    [Table("DestinationSystem")]
    public class DestinationSystem : IDestinationSystem
    {

        [Column("DestinationSystemID")]
        [Key]
        public Guid Id { get; set; }
        /// <summary>
        /// Stored as VARCHAR(200), not Unicode, and used as the first column of the unique index.
        /// The same name is allowed under different customers.
        /// </summary>
        [Column(TypeName="VARCHAR")]
        [StringLength(200)]
        [Required]
        [Index("DestinationSystem_CustomerId_Name", 1, IsUnique = true)]
        public string Name { get; set; }
        /// <summary>
        /// Maps to column ConsumerID and is the second column of the name index.
        /// </summary>
        [Column("ConsumerID")]
        [Required]
        [Index("DestinationSystem_CustomerId_Name", 2, IsUnique = true)]
        public Guid CustomerId { get; set; }
        public string Description { get; set; }
        public bool IsGlobal { get; set; }
    }

    /// <summary>
    /// For storing Properties on a combination of sendToask, destination, and Templates
    /// XslId is stored in XslOnDestinationSystems (only once);
    /// </summary>
    public class DestinationSystemOnTemplateOnBox
    {
        /// <summary>
        /// When several properties carry Key, Entity Framework needs Column Order to build the
        /// composite key. The order here is TemplateId, FormBoxId, DestinationSystemId.
        /// </summary>
        [Key]
        [Column(Order = 1)]
        public Guid TemplateId { get; set; }
        [Key]
        [Column(Order = 2)]
        public Guid FormBoxId { get; set; }
        [Key]
        [Column(Order = 3)]
        public Guid DestinationSystemId { get; set; }
        public string Properties { get; set; }

    }


}
