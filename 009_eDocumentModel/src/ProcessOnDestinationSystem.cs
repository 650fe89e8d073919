/*
 * Links a process to a destination system. The composite key (ProcessID, DestinationSystemID)
 * allows each pair only once.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace eDocument.Model
{
    [Table("ProcessOnDestinationSystem")]
	public class ProcessOnDestinationSystem
	{
		[Key]
		[Column("ProcessID",Order = 1)]
		public Guid ProcessId { get; set; }

		[Key]
		[Column("DestinationSystemID",Order = 2)]
		public Guid DestinationSystemId { get; set; }
	}
}
