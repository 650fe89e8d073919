/*
 * A process prepared for running. Actions is an ordered list of decorators that grows through
 * AddAction. The process also exposes its context, owner consumer and names, and flags for send,
 * transform and a sendable last action. It can validate itself and serialize to JSON.
 */
using System;
using System.Collections.Generic;
using eDocument.Server.BLL.Processing.Actions;
using eDocument.Server.Model;
using Newtonsoft.Json.Linq;

namespace eDocument.Server.BLL.Processing
{
	public interface IRunningProcess
	{
		bool LastActionIsSendable { get; }

		Guid ProcessOwnerConsumerID { get; }

		bool ContainsSendAction { get; }
		bool ContainsTransformAction { get; }

		ProcessContext Context { get; }

		List<IActionDecorator> Actions { get; }

		string Name { get; }

		string FullName { get; }

		Guid ProcessId { get; }


		void AddAction(IActionDecorator action);

		ValidateResult Validate();

		JObject JsonSerialize();
	}
}
