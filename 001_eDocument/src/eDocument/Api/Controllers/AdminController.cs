/*
 * Lets an admin delete an instance after checking that they are linked to the customer and are
 * either a super admin or hold an allowed role on the customer that owns the instance. The
 * deletion itself is an internal static helper. In one tracked context it stages removal of the
 * instance's cases and their changes, notes and messages, its aborted and executed process
 * records, its tasks and the instance row, then saves once. Core models and base64 attachments are
 * deleted through separate stores, those of the tasks before the save and those of the instance
 * after it.
 */
using eDocument.Api.Filters;
using eDocument.Core.Web;
using eDocument.Core.Web.Filters;
using eDocument.Model;
using eDocument.Server;
using eDocument.Server.BLL.AbstractionLayer;
using eDocument.Server.Model.Requests;
using eDocument.Server.Model.Responses;
using System;
using System.Linq;
using System.Net.Http;
using System.Web;
using System.Web.Http;

namespace eDocument.Api.Controllers
{
    [CacheControl(false)]
    public class AdminController : BaseController
    {
        public AdminController() : base()
        {
        }

        [AcceptVerbs("GET")]
        [Route("{customerUsername}/admin/instance/delete/{instanceId}")]
        [TokenAuthenticationFilter(true, true)]
        public void DeleteInstance(string customerUsername, Guid instanceId)
        {
            using (PriroroContext db = new PriroroContext())
            {
                // Each Single throws when no row matches, so an unknown instance id, admin user or
                // customer username ends in an exception rather than a no-op; User.Identity.Name
                // must also parse as a Guid or the Guid constructor throws.
                var instance = db.Instances.AsNoTracking().Single(i => i.Id == instanceId);
                var adminUser = db.AdminUsers.AsNoTracking().Single(u => u.Id == new Guid(User.Identity.Name));
                var customer = db.Customers.Single(c => c.Username == customerUsername);
                // This link check runs before IsSuperAdmin is looked at, so even a super admin
                // without a row linking them to the route's customer is refused.
                var userOnCustomer = db.AdminUserOnCustomer.SingleOrDefault(uOnC => uOnC.AdminUserId == adminUser.Id && uOnC.CustomerId == customer.Id);
                if (userOnCustomer == null)
                    throw new Exception("User does not have access to customer.");
                var userRoles = userOnCustomer.Roles;
                // When Roles is null only a super admin can pass; otherwise any one of ALL, Super
                // or Vault is enough.
                bool allowedUserRole = userRoles != null && ((userRoles.Contains(UserRoles.ALL) || userRoles.Contains(UserRoles.Super)) || userRoles.Contains(UserRoles.Vault));
                // Non-super admins also need the instance to belong to the route's customer. For
                // example, a Vault role on customer A with an instance owned by customer B falls
                // through to the exception.
                if (adminUser.IsSuperAdmin || (instance.CustomerId == customer.Id && allowedUserRole))
                {
                    // Only the id is passed; the helper reloads the instance in the same context
                    // so that it is tracked and can be removed, unlike the AsNoTracking copy
                    // above.
                    DeleteInstanceHelper(db, instance.Id);
                }
                else
                {
                    throw new Exception("Du tilhører ikke riktig organisasjon eller har ikke nødvendige rettigheter (må ha 'Super' eller 'Hvelvet').");
                }
            }
        }
        /// <summary>
        /// Deletes the instance with the specified ID together with its cases, processes, tasks, core models and attachments
        /// </summary>
        /// <param name="db"></param>
        /// <param name="instanceId"></param>
        internal static void DeleteInstanceHelper(PriroroContext db, Guid instanceId)
        {
            var cmRepo = Global.State.ServiceLocator.Resolve<eDocument.Server.DAL.CoreModelRepository>();
            var instance = db.Instances.Single(i => i.Id == instanceId);
            // These queries are deferred and run when the loops below enumerate them, which is
            // before SaveChanges, so they still see the rows.
            var instanceTasks = db.InstanceTasks.Where(t => t.RootInstanceId == instance.Id); 
            var aps = db.AbortedProcesses.Where(a => a.InstanceId == instance.Id);
            var eps = db.ExecutedProcess.Where(e => e.InstanceId == instance.Id);
            // The cases are materialised first so that removing each case does not change the
            // query being iterated.
            var casesOnInstance = db.Cases.Where(c => c.InstanceId == instance.Id).ToArray();
            for (int i = 0; i < casesOnInstance.Length; i++)
            {
                var currentCase = casesOnInstance[i];
                db.Cases.Remove(currentCase);
                var caseChanges = db.CaseChanges.Where(c => c.CaseId == currentCase.Id);
                if (caseChanges.Any())
                    db.CaseChanges.RemoveRange(caseChanges);
                var caseNotes = db.CaseNotes.Where(c => c.CaseId == currentCase.Id);
                if (caseNotes.Any())
                    db.CaseNotes.RemoveRange(caseNotes);
                var caseMessages = db.CaseMessages.Where(c => c.CaseId == currentCase.Id);
                if (caseMessages.Any())
                    db.CaseMessages.RemoveRange(caseMessages);
            }
            foreach (var ap in aps)
            {
                db.AbortedProcesses.Remove(ap);
            }
            foreach (var ep in eps)
            {
                db.ExecutedProcess.Remove(ep);
            }
            db.Instances.Remove(instance);
            // Entity removals are only staged until SaveChanges, but each task's core model and
            // attachment are deleted at once; if the save later throws, those deletions have
            // already happened.
            foreach (var task in instanceTasks)
            {
                db.InstanceTasks.Remove(task);
                cmRepo.DeleteCoreModel(task.Id);
                AttachmentRepository.DeleteBase64(task.Id);
            }
            db.SaveChanges();                  // Trigger cascade deletes in SQL Server
            // The instance's own core model and attachment are removed only after SaveChanges
            // returns, so they are kept when the database save throws.
            cmRepo.DeleteCoreModel(instance.Id);
            AttachmentRepository.DeleteBase64(instance.Id);
        }
    }
}
