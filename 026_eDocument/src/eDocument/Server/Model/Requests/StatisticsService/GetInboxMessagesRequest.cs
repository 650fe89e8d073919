using System;

namespace eDocument.Server.Model.Requests.StatisticsService
{
	public sealed class GetStatInstancesRequest : StatisticsServiceRequest
	{
	}

	/// <summary>
	///		An instance of an xf template that is persisted by user submission.
	/// </summary>
	public sealed class StatSubmittedInstance
	{
		//
		// Summary:
		//		Instance of xf template that the user fills out and submits.
		public Guid InstanceID { get; set; }

		//
		//		Date on which the user submitted the instance
		public DateTime SubmittedOn { get; set; }

		//
		//		Is this instance resumable. 
		public bool IsSaved { get; set; }

		//
		//		Date as which the status of the instance became Archived. If null, the instance is not yet archived.
		public DateTime? SavedOn { get; set; }


		//
		// Summary:
		//		Instance creation date on the database (saved or submit).
		public DateTime CreatedOn { get; set; }


		//
		//		ConsumerID of username.
		public Guid SubmittedByConsumerID { get; set; }

		public string ReferenceNumber { get; set; }

		public bool IsCoreModelDeleted { get; set; }
		public DateTime? CoreModelDeletedOn { get; set; }

		#region Process-related
		//
		// Summary:
		//		How many aborted providers found on the instance. Serialization does not allow an IEnumerable.
		public Int32 AbortedProcessCount { get; set; }

		//
		// Summary:
		//		Indicates if no process was executed for the instance.
		public Boolean IsNoProcess { get; set; }				// False = did something, True = did nothing

		//
		// Summary:
		//		Was the process completed with success?
		public Boolean IsProcessExecuted
		{
			// True only when no provider aborted and some process ran, e.g. count 0 with
			// IsNoProcess false gives true; count 1 gives false.
			get { return this.AbortedProcessCount == 0 && !IsNoProcess; }
		}
		#endregion

		#region Optional data from exported XfTemplate
		public string TemplateName { get; set; }
		public string TemplateFormID { get; set; }
		#endregion
	}

}
