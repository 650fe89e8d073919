/*
 * Maps a template, subscription or destination system id to an array of process ids.
 */
using System;

namespace eDocument.Server.BLL.Processing
{
	public interface IProcessResolverSource
	{
        Guid[] GetProcessIDByTemplateID(Guid templateId);
        Guid[] GetProcessIDBySubscriptionID(Guid subscriptionId);
        Guid[] GetProcessIDByDestinationSystemID(Guid destinationSystemId);
	}
}
