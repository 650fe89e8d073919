/*
 * Describes what an action can reach while it runs: the filled-in form model, the instance,
 * template, consumer, subscription and destination system, plus helpers for response items, text
 * replacement, action state and signing data. Because it extends IResolver, an action can also
 * resolve further services from it. Several members are settable, such as the process id,
 * attachment file name format, base path and current action id, so the context carries changeable
 * state as well as fixed inputs.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using eDocument.Core.Model;
using eDocument.Core.ResponseGen.FriendlyPdf;
using eDocument.DOM;
using Newtonsoft.Json.Linq;
using Signature = eDocument.Core.ResponseGen.FriendlyPdf.Signature;

namespace eDocument.Core.Actions
{
	public interface IActionContext : IResolver
	{
		ProcessModes ProcessModes { get; }
		ICoreModel CoreModel { get; }
		IInstance Instance { get; }
		Guid ProcessId { get; set; }
		IFlowObject FlowObject { get; }
		priroRo Document { get; }
		bool DryRun { get; }
		string AttachmentFilenameFormat { get; set; }
		ITemplate Template { get; }
		IConsumer InvokerConsumer { get; }
		ISubscription Subscription { get; }
		IDestinationSystem DestinationSystem { get; }
		ActionAttribute ActionAttribute { get; set; }
		string EndpointName { get; }
		string BasePath { get; set; }
		IMailReceipt MailReceipt { get; set; }
		string CurrentActionId { get; set; }
		bool IsCloud { get; set; }
		IAttachmentRepository AttachmentRepository { get; set; }
		/// <summary>
		/// Attachment bytes keyed by string, held after decryption.
		/// </summary>
		Dictionary<string, byte[]> DecryptedAttachments { get; set; }

		/// <summary>
		/// The action argument fixes T, so the returned items carry data of the type that action
		/// processes.
		/// </summary>
		IResponseItem<T>[] GetResponseItems<T>(IAction<T> action) where T : class;
		T GetResponseItem<T>() where T : class, IResponseItem;
		T GetGlobalResponseItem<T>() where T : class, IResponseItem;
		Task<string> GetReplacedText(string text);
		JObject GetActionState();
		/// <summary>
		/// The Guid is nullable, so callers must handle an instance with no successful sign job id.
		/// </summary>
		Guid? GetSuccessfulSignJobId(Guid instanceId);
		IEnumerable<Signature> GetSignerInfo();
		IEnumerable<FlowHistory> GetFlowHistory();
	}
}
