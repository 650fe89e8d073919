/*
 * Describes a subscription: the creating and subscribing customers, its template, a property bag,
 * and optional destination system, XSL, form box and security level.
 */
using System;

namespace eDocument.Core.Actions
{
	public interface ISubscription
	{
		Guid CreatedByCustomerId { get; }
		Guid SubscribedByCustomerId { get; }
		Guid Id { get; }
		Guid? DestinationSystemId { get; }
		string PropertyBag { get; }
		Guid TemplateId { get; }
		Guid? XslId { get; }
		Guid? FormBoxId { get; }
		int? SecurityLevel { get; }
	}
}
