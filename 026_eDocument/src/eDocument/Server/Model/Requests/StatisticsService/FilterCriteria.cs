/*
 * Holds filter values: a process status, a nullable date range, a reference number and an array of
 * template ids.
 */
using System;

namespace eDocument.Server.Model.Requests.StatisticsService
{
	public class FilterCriteria
	{
		public InstanceProcessStatus InstanceProcessStatus { get; set; }

		public DateTime? StartDate { get; set; }

		public DateTime? EndDate { get; set; }

		public string ReferenceNumber { get; set; }

		public Guid[] TemplateID { get; set; }
	}
}
