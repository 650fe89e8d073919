/*
 * Three checks on an instance, each returning a TemplateAccessHelper.Result: access for a
 * consumer, access for a submit user, and whether the instance is within its valid period.
 */
using System;
using eDocument;
using eDocument.Core.Actions;
using eDocument.Model;

namespace eDocument.Server.BLL.AbstractionLayer
{
	public interface IInstanceAccessHelper
	{
		TemplateAccessHelper.Result ConsumerHasAccess(IInstance instance, Guid consumerID, Guid subscriberConsumerID);
		TemplateAccessHelper.Result UserHasAccess(IInstance instance, global::eDocument.Model.SubmitUser submitUser, Guid consumerID, Guid subscriberConsumerID);
		TemplateAccessHelper.Result IsWithinValidPeriod(IInstance instance);
	}
}
