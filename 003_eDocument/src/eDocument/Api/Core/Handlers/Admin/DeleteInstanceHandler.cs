/*
 * Deletes submitted instances together with their dependent rows and stored files, either one
 * instance after an access check or every instance of a customer. Both paths funnel into
 * DeleteInstanceHelper. The helper marks cases, case children, process records, tasks and the
 * instance for removal in the caller's context and commits once. It then removes the instance's
 * core model and attachment file, which live outside the database. The core models and files of
 * tasks are removed inside the task loop, before the commit.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using eDocument.Api.Common;
using eDocument.Core.Model;
using eDocument.Core.Web;
using eDocument.Model;
using eDocument.Server.BLL.AbstractionLayer;
using Newtonsoft.Json.Linq;

namespace eDocument.Api.Core.Handlers.Admin
{
    public class DeleteInstanceHandler : IApiService
    {
        private readonly IDbFactory _dbFactory;
        private readonly IAttachmentRepository _attachmentRepository;
        private readonly ICoreModelRepository _coreModelRepository;

        public DeleteInstanceHandler(
            IDbFactory dbFactory,
            IAttachmentRepository attachmentRepository,
            ICoreModelRepository coreModelRepository)
        {
            _dbFactory = dbFactory;
            _attachmentRepository = attachmentRepository;
            _coreModelRepository = coreModelRepository;
        }

        public Task<Result> DeleteInstance(string customerUsername, ApiUser apiUser, Guid instanceId)
        {
            if (customerUsername == null)
                throw new ArgumentNullException(nameof(customerUsername));
           
            if (apiUser == null)
                throw new ArgumentNullException(nameof(apiUser));

            using (var db = _dbFactory.CreateDbContext())
            {
                // AD users are keyed by their plain id and others by the hashed id; either must
                // parse as a GUID to find the admin user.
                var username = apiUser.IsAd ? apiUser.Id : apiUser.IdHashed;

                // Single throws if the instance, admin user or customer is missing, so those cases
                // end as exceptions rather than error results.
                var instance = db.Instances.AsNoTracking().Single(i => i.Id == instanceId);
                var adminUser = db.AdminUsers.AsNoTracking().Single(u => u.Id == new Guid(username));
                var customer = db.Customers.Single(c => c.Username == customerUsername);
                var userOnCust = db.AdminUserOnCustomer.SingleOrDefault(uOnC => uOnC.AdminUserId == adminUser.Id && uOnC.CustomerId == customer.Id);

                // The link row is required even for super admins, because this check runs before
                // the super-admin test.
                if (userOnCust == null)
                    throw new Exception("User does not have access to customer.");

                // This is written to avoid possible NullReferenceException
                var roles = userOnCust.Roles;
                // Any one of ALL, Super or Vault is enough.
                var hasCorrectRoles = roles != null && (roles.Contains(UserRoles.ALL) || roles.Contains(UserRoles.Super) || roles.Contains(UserRoles.Vault));

                // && binds tighter than ||. A super admin may delete any instance; anyone else may
                // delete only an instance of this customer, and only with a qualifying role.
                if (adminUser.IsSuperAdmin || instance.CustomerId == customer.Id && hasCorrectRoles)
                {
                    DeleteInstanceHelper(db, instance.Id);
                }
                else
                {
                    throw new Exception("Du tilhører ikke riktig organisasjon eller har ikke nødvendige rettigheter (må ha 'Super' eller 'Hvelvet').");
                }
            }

            // Reached only after a successful delete; every refusal throws instead.
            Task<Result> result = Task.FromResult(Result.Ok);

            return result;
        }

        public Task<Result> DeleteCustomerInstances(JObject request)
        {
            using (var db = _dbFactory.CreateDbContext())
            {
                // Both id and username must sit under request.customer and match the same customer
                // row; a missing customer object throws.
                var customerId = new Guid(request["customer"].Value<string>("id"));
                var customerUsername = request["customer"].Value<string>("username");

                var existingCustomer = db.Customers.FirstOrDefault(c => c.Id == customerId && c.Username == customerUsername);

                if (existingCustomer == null)
                {
                    return Task.FromResult(
                        new Result(HttpStatusCode.BadRequest, "Customer with given id and username does not exist."));
                }

                // Ids are materialized first so that each delete runs its own queries and commit
                // against the shared context.
                var ids = db.Instances.Where(i => i.CustomerId == existingCustomer.Id).Select(i => i.Id).ToList();

                foreach (var id in ids)
                {
                    try
                    {
                        DeleteInstanceHelper(db, id);
                    }
                    catch(Exception e)
                    {
                        // A failed instance is logged and skipped, so the call still returns Ok
                        // after a partial deletion.
                        Log.Error($"Failed to delete instance: {id}", e);
                    }
                }

                return Task.FromResult(Result.Ok);
            }
        }

        private void DeleteInstanceHelper(PriroroContext db, Guid instanceId)
        {
            var instance = db.Instances.Single(i => i.Id == instanceId);
            var instanceTasks = db.InstanceTasks.Where(t => t.RootInstanceId == instance.Id);
            var abortedProcesses = db.AbortedProcesses.Where(a => a.InstanceId == instance.Id);
            var executedProcesses = db.ExecutedProcess.Where(e => e.InstanceId == instance.Id);
            var cases = db.Cases.Where(c => c.InstanceId == instance.Id);

            // ToArray loads the cases before any are removed; each case's changes, notes and
            // messages are removed along with it.
            foreach (var cCase in cases.ToArray())
            {
                db.Cases.Remove(cCase);

                var caseChanges = db.CaseChanges.Where(c => c.CaseId == cCase.Id);
                // Any() skips RemoveRange when a case has no rows of that kind.
                if (caseChanges.Any()) db.CaseChanges.RemoveRange(caseChanges);

                var caseNotes = db.CaseNotes.Where(c => c.CaseId == cCase.Id);
                if (caseNotes.Any()) db.CaseNotes.RemoveRange(caseNotes);

                var caseMessages = db.CaseMessages.Where(c => c.CaseId == cCase.Id);
                if (caseMessages.Any()) db.CaseMessages.RemoveRange(caseMessages);
            }

            foreach (var aborted in abortedProcesses) db.AbortedProcesses.Remove(aborted);
            foreach (var executed in executedProcesses) db.ExecutedProcess.Remove(executed);
            
            db.Instances.Remove(instance);

            // The task query runs here, before SaveChanges, so the tasks are still in the database
            // when enumerated.
            foreach (var task in instanceTasks)
            {
                db.InstanceTasks.Remove(task);

                _coreModelRepository.DeleteCoreModel(task.Id);
                _attachmentRepository.DeleteFile(task.Id);
            }

            // A single commit covers all removals; the instance's own core model and file are
            // deleted only after it returns.
            db.SaveChanges();
            _coreModelRepository.DeleteCoreModel(instance.Id);
            _attachmentRepository.DeleteFile(instance.Id);
        }

        /// <summary>
        /// Logger named after this class, used for per-instance failures during bulk deletion.
        /// </summary>
        private static readonly global::Common.Logging.ILog Log = global::Common.Logging.LogManager.GetLogger(typeof(DeleteInstanceHandler).FullName);
    }
}
