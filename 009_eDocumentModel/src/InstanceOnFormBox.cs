using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace eDocument.Model
{
	public class InstanceOnFormBox
	{
		[Key]
		public Guid DeliveryId { get; set; }

		/// <summary>
		/// The index is not unique, so the same instance can be delivered to the same box more than
		/// once, each time with its own DeliveryId.
		/// </summary>
		[Index("InstanceId_FormBoxId", 1, IsUnique = false)]
		public Guid InstanceId { get; set; }

		/// <summary>
		/// Incoming Box
		/// </summary>
		[Index("InstanceId_FormBoxId", 2, IsUnique = false)]
		public Guid FormBoxId { get; set; }

		public DateTime AddedOn { get; set; }
		
		public Guid KeyInstanceId { get; set; }

        // Instance has been moved to a bundle --> from now on this instance may no longer exist inside an
        // IncomingBox folder.
        //old bundleDelivered
        public bool IsBundled { get; set; }

        public Guid ProcessId { get; set; }
	}
}
