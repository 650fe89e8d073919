using System;
using System.Data.Entity;
using System.Linq;
using eDocument.Model;

namespace eDocument.Api.Jobs.CoreModelCleanup
{
	/// <summary>
	/// One customer's run of the deletion by its profile: each instance that still has a core model is
	/// deleted once its timeout (in minutes) has run out, counted from when it was saved or submitted;
	/// otherwise the reason it stays is written on its row.
	/// </summary>
	partial class DeleteInstancesJob
	{
		string ExecuteDeleteProfile(PriroroContext db, bool dryRun, Customer customer, DeleteProfile deleteProfile)
		{
			var runContext = string.Format("{0} {1}", GetType().Name, customer.Username);
			foreach (var instanceId in GetInstancesWithCoreModel(db, customer.Id))
			{
				runContext = string.Format("{0} {1} {2}", GetType().Name, customer.Username, instanceId);
				var info = GetInstanceInfo(db, instanceId);
				var reason = GetNotDeletedReason(db, info, deleteProfile, out var reasonInfo);
				if (reason != null)
				{
					if (!dryRun) DeleteUtil.SetNotDeletedReason(reason.Value, reasonInfo, db, info.Instance);
					continue;
				}
				// A submitted instance keeps its row (marked as without core model); a draft goes entirely.
				DeleteUtil.Delete(db, info.Instance, !info.Instance.IsSubmitted, dryRun);
			}
			return runContext;
		}

		InstanceInfo GetInstanceInfo(PriroroContext db, Guid instanceId)
		{
			var instance = db.Instances.Single(i => i.Id == instanceId);
			var templateId = db.TemplateVersions.AsNoTracking().Where(v => v.Id == instance.TemplateVersionId).Select(v => v.TemplateId).FirstOrDefault();
			return new InstanceInfo
			{
				Instance = instance,
				Aborted = db.AbortedProcesses.AsNoTracking().Where(a => a.InstanceId == instanceId).ToList(),
				Executed = db.ExecutedProcessListItems.AsNoTracking().Where(e => e.eDocumentInstanceID == instanceId).ToList(),
				Tasks = db.InstanceTasks.AsNoTracking().Where(t => t.RootInstanceId == instanceId).ToList(),
				Subscription = db.Subscriptions.AsNoTracking().FirstOrDefault(s => s.TemplateId == templateId && s.SubscribedByCustomerId == instance.CustomerId)
			};
		}

		NotDeletedReason? GetNotDeletedReason(PriroroContext db, InstanceInfo info, DeleteProfile deleteProfile, out string reasonInfo)
		{
			var instance = info.Instance;
			reasonInfo = null;
			if (info.Subscription?.FlowProcessId != null || db.Cases.Any(c => c.InstanceId == instance.Id))
				return NotDeletedReason.IsPartOfWorkflow;
			if (info.Aborted.Any())
			{
				reasonInfo = string.Join(",", info.Aborted.Select(a => a.Id));
				return NotDeletedReason.HasAbortedProcesses;
			}
			if (!instance.IsSubmitted)
			{
				if (!deleteProfile.LoggedIn_DeleteSaved.HasValue) return NotDeletedReason.TimeoutForSavedInstanceNotSet;
				return Elapsed(instance.SavedOn ?? instance.CreatedOn, deleteProfile.LoggedIn_DeleteSaved.Value, out reasonInfo) ? (NotDeletedReason?)null : NotDeletedReason.TimeoutForSavedInstanceNotElapsed;
			}
			if (!info.Executed.Any())
				return NotDeletedReason.NoExecutedProcesses;
			var submittedOn = instance.SubmittedOn ?? instance.CreatedOn;
			if (db.SubmitUsers.Any(u => u.Id == instance.SubmitUserId))
			{
				if (!deleteProfile.LoggedIn_DeleteSubmitted.HasValue) return NotDeletedReason.TimeoutForLoggedInSubmittedInstanceNotSet;
				return Elapsed(submittedOn, deleteProfile.LoggedIn_DeleteSubmitted.Value, out reasonInfo) ? (NotDeletedReason?)null : NotDeletedReason.TimeoutForLoggedInSubmittedInstanceNotElapsed;
			}
			if (!deleteProfile.Anonymous_DeleteSubmitted.HasValue) return NotDeletedReason.TimeoutForAnonSubmittedInstanceNotSet;
			return Elapsed(submittedOn, deleteProfile.Anonymous_DeleteSubmitted.Value, out reasonInfo) ? (NotDeletedReason?)null : NotDeletedReason.TimeoutForAnonSubmittedInstanceNotElapsed;
		}

		/// <summary>
		/// Whether the minutes have passed since the time; if not, the info tells when they do.
		/// </summary>
		static bool Elapsed(DateTime since, int minutes, out string reasonInfo)
		{
			var due = since.AddMinutes(minutes);
			reasonInfo = due <= DateTime.Now ? null : "Due " + due.ToString("s");
			return reasonInfo == null;
		}
	}
}
