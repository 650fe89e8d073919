/*
 * Describes a form instance: its id and references, submission state, customer and submitting
 * user, hash, optional subscription period and template version.
 */
using System;

namespace eDocument.Core.Actions
{
	public interface IInstance
	{
		Guid Id { get; set; }
		string ExternalReferenceId { get; set; }
		bool IsSubmitted { get; }
		Guid CustomerId { get; }
		Guid SubmitUserId { get; }
		string Hash { get; set; }
		Guid? PeriodOnSubscriptionId { get; set; }
		string RefId { get; }
		Guid TemplateVersionId { get; }
	}
}
