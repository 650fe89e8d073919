/*
 * Runs as a Quartz job that visits every customer, settles its deletion timeouts and hands them on
 * for processing. Execute keeps one PriroroContext open for the whole run and reads the app
 * setting once to decide whether this is a dry run. For each customer it finds the DeleteProfile
 * or builds one from defaults, filling any unset timeout, then passes database, dry-run flag,
 * customer and profile to ExecuteDeleteProfile. A failure is logged with the last run context and
 * rethrown as JobExecutionException.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data.Entity;
using System.Linq;
using Common.Logging;
using eDocument.Model;
using Quartz;

namespace eDocument.Api.Jobs.CoreModelCleanup
{
	partial class DeleteInstancesJob : IJob
	{
		ILog Log = LogManager.GetLogger<DeleteInstancesJob>();

		/// <summary>
		/// Values are stored as their int in Instance.NotDeletedReasonCode by
		/// DeleteUtil.SetNotDeletedReason, so reordering or inserting members changes what saved
		/// rows mean.
		/// </summary>
		public enum NotDeletedReason
		{
			IsPartOfWorkflow,
			HasAbortedProcesses,
			NoExecutedProcesses,
			TimeoutForSavedInstanceNotSet,
			TimeoutForSavedInstanceNotElapsed,
			TimeoutForLoggedInSubmittedInstanceNotSet,
			TimeoutForLoggedInSubmittedInstanceNotElapsed,
			TimeoutForAnonSubmittedInstanceNotSet,
			TimeoutForAnonSubmittedInstanceNotElapsed
		}

		/// <summary>
		/// Returns only ids of the given customer's instances whose core model is still present,
		/// queried untracked; an empty list when none match.
		/// </summary>
		List<Guid> GetInstancesWithCoreModel(PriroroContext db, Guid consumerId)
		{
			var instancesWithCoreModelQuery = db.Instances
				.AsNoTracking()
				.Where(instance => instance.CustomerId == consumerId  && instance.IsCoreModelDeleted == false)
				.Select(instance => instance.Id);

			return instancesWithCoreModelQuery.ToList();
		}

		public async System.Threading.Tasks.Task Execute(IJobExecutionContext context)
		{
			// Starts as the job's type name and is replaced by each ExecuteDeleteProfile result,
			// so an error message names the last value reached.
			var runContext = GetType().Name;
			try
			{
				using (var db = new PriroroContext())
				{
                    var customers = db.Customers.AsNoTracking().ToArray();
					// Dry run is the default: only a value that parses as a bool can switch it
					// off, so a missing or misspelled setting keeps deletion inactive; "true"
					// gives dryRun false.
					var dryRun = true;
					if (bool.TryParse(ConfigurationSettings.AppSettings["eDocument.Api.DataDeletion.IsActive"], out var isActive))
					{
						dryRun = !isActive;
					}

					if (dryRun) Log.Debug("DeleteService is NOT active (i.e. dryRun).");
					else Log.Debug("DeleteService is active.");

					foreach (var customer in customers)
					{
						// SingleOrDefault throws if a customer has more than one profile.
						var deleteProfile = db.DeleteProfiles.AsNoTracking().SingleOrDefault(p => p.CustomerId == customer.Id);

						if (deleteProfile != null)
						{
							// Defaults are filled in memory only; the profile was loaded without
							// tracking, so the context never saves them.
							if (!deleteProfile.LoggedIn_DeleteSubmitted.HasValue)
								deleteProfile.LoggedIn_DeleteSubmitted =
									eDocument.Core.Web.Constants.DefaultDeleteSubmittedInstancesAfterMinutes;
							if (!deleteProfile.LoggedIn_DeleteSaved.HasValue)
								deleteProfile.LoggedIn_DeleteSaved =
									eDocument.Core.Web.Constants.DefaultDeleteSavedInstancesAfterMinutes;
							if (!deleteProfile.Anonymous_DeleteSubmitted.HasValue)
								deleteProfile.Anonymous_DeleteSubmitted =
									eDocument.Core.Web.Constants.DefaultDeleteSubmittedInstancesAfterMinutes;
						}
						else
						{
							// A customer with no profile gets all three timeouts from the
							// defaults.
							deleteProfile = new DeleteProfile
							{
								LoggedIn_DeleteSubmitted = eDocument.Core.Web.Constants.DefaultDeleteSubmittedInstancesAfterMinutes,
								Anonymous_DeleteSubmitted =
									eDocument.Core.Web.Constants.DefaultDeleteSubmittedInstancesAfterMinutes,
								LoggedIn_DeleteSaved = eDocument.Core.Web.Constants.DefaultDeleteSavedInstancesAfterMinutes
							};

						}

						runContext = ExecuteDeleteProfile(db, dryRun, customer, deleteProfile);
					}
				}
			}
			catch (Exception ex)
			{
				Log.Error(string.Format("{0} {1}", runContext, ex.Message), ex);
				throw new JobExecutionException(ex);
			}
		}

		#region GetInstance Ids
		private static List<DeleteProfileWithCustomer> GetDeleteProfiles()
		{
			using (var db = new PriroroContext())
			{
				// Inner join, so customers without a DeleteProfile are left out; ToList runs
				// inside the using block because the context is disposed on return.
				var deleteProfileWithCustomerQuery = db.DeleteProfiles
					.Join(
						db.Customers,
						deleteProfile => deleteProfile.CustomerId,
						customer => customer.Id,
						(deleteProfile, customer) =>
							new DeleteProfileWithCustomer
							{
								Customer = customer,
								DeleteProfile = deleteProfile
							}).AsNoTracking();

				var deleteProfileWithCustomerList = deleteProfileWithCustomerQuery.ToList();

				return deleteProfileWithCustomerList;
			}
		}

		internal class InstanceInfo
		{
            public Instance Instance { get; set; }
			public List<AbortedProcess> Aborted { get; set; }
			public List<ExecutedProcessListItem> Executed { get; set; }
			public List<InstanceTask> Tasks { get; set; }
			public Subscription Subscription { get; set; }
		}

		#endregion

		public class DeleteProfileWithCustomer
		{
			public Customer Customer { get; set; }
			public DeleteProfile DeleteProfile { get; set; }
		}
	}

}
