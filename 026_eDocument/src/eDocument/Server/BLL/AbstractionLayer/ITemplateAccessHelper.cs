/*
 * One access check of a consumer on a template, scoped by subscriber.
 */
using System;
using eDocument.Model;

namespace eDocument.Server.BLL.AbstractionLayer
{
	internal interface ITemplateAccessHelper
	{
		TemplateAccessHelper.Result HasAccess(Template template, Customer consumer, Guid subscriberConsumerId);
	}
}
