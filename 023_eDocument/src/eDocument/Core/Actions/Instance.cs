using System;

namespace eDocument.Core.Actions
{
	/// <summary>
	/// Defines the properties of the 'execution instance' of the action.
	/// </summary>
	public class Instance: IInstance
	{
		/// <summary>
		/// Plain data holder for one execution of an action. Only Id and the Guid fields are
		/// non-nullable.
		/// </summary>
		public Guid Id { get; set; }
		public string ExternalReferenceId { get; set; }
		public bool IsSubmitted { get; set; }
		public Guid CustomerId { get; set; }
		public Guid SubmitUserId { get; set; }
		public string Hash { get; set; }
		public Guid? PeriodOnSubscriptionId { get; set; }
        public string RefId { get; set; }
        public Guid TemplateVersionId { get; set; }
	}
}
