/*
 * Entity Framework row for a named client of a customer, with its token, connection id, client
 * info and connection start and end times. Name and CustomerId form the unique index
 * VapourClient_CustomerId_Name, with the columns ordered Name first, then CustomerId.
 */
namespace eDocument.Model {
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    using Newtonsoft.Json;

	public class VapourClient
    {
        [Key]
        public Guid Id { get; set; }

        [Index(nameof(VapourClient) + "_" + nameof(CustomerId) + "_" + nameof(Name), IsUnique = true, Order = 1)]
        [StringLength(maximumLength: 200)]
        [Required]
        [Column(TypeName = "VARCHAR")]
        public string Name { get; set; }

        [Index(nameof(VapourClient) + "_" + nameof(CustomerId) + "_" + nameof(Name), IsUnique = true, Order = 2)]
        [Required]
        public Guid CustomerId { get; set; }

        public string Token { get; set; }

        public string ConnectionId { get; set; }

        /// <summary>
        /// Helper property to indicate if the connector is currently active or not.
        /// </summary>
        [NotMapped]
        public bool IsRunning => ConnectionStartedOn.HasValue && !ConnectionEndedOn.HasValue;

        public string ConnectedClientInfo { get; set; }

        /// <summary>
        /// IsRunning is true only while ConnectionStartedOn is set and ConnectionEndedOn is null.
        /// Once both are set, or if neither is, it is false, and it is never stored because it is
        /// NotMapped.
        /// </summary>
        public DateTime? ConnectionStartedOn { get; set; }

        public DateTime? ConnectionEndedOn { get; set; }

        public Guid VaultVapourClientId { get; set; }
    }
}
