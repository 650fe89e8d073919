/*
 * Maps a subscription time window, stored in table PeriodOnSubscription. It holds messages shown
 * before the start and after the stop, plus an optional reminder.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace eDocument.Model
{
	[Table("PeriodOnSubscription")]
	public class Period
	{
		[Key]
		public Guid Id { get; set; }
		public string Name { get; set; }
		
		public Guid SubscriptionId { get; set; }

		public DateTime StartDate { get; set; }
		public DateTime StopDate { get; set; }
		public string BeforeStartMessage { get; set; }
		public string AfterStopMessage { get; set; }
		/// <summary>
		/// Null means no reminder day count is set.
		/// </summary>
		public int? ReminderDaysBeforeStopDate { get; set; }
		public string ReminderMessage { get; set; }
	}
}
