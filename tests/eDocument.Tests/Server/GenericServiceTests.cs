/*
 * Runs server requests through ServiceUtil.GenericService, as the services do, against a fresh
 * server database for each test. ServerDatabase.Create makes the database and a DefaultDbFactory
 * seeds its rows. ServerDatabase.Container builds the container and hands its locator to
 * ServiceUtil for the length of a using block. ServerDatabase.GenericService then invokes the
 * named handler by reflection. Each response is checked by IsSuccess, ErrorResource and Message,
 * and the database is read again through a new context to see what a handler kept or changed. The
 * cases cover validation and authentication, zip code lookups, deleting a submit user's data, a
 * task saved under another instance's id and a refused template publish.
 */
using System;
using System.Linq;
using eDocument.Core.Web;
using eDocument.Model;
using eDocument.Server.Model.Requests;
using eDocument.Server.Model.Requests.DesignerService;
using eDocument.Server.Model.Responses;
using eDocument.Server.Services;
using Xunit;

namespace eDocument.Tests.Server
{
    /// <summary>ServiceUtil.GenericService, as the services run every request: validated, the consumer
    /// authenticated, then the handler the container resolves answers.</summary>
    public class GenericServiceTests
    {
        /// <summary>
        /// The handler type is looked up by name under eDocument.Server.BLL.AbstractionLayer, so a
        /// misspelt name throws from Assembly.GetType instead of giving a failed response.
        /// </summary>
        private static GetZipCodesResponse GetZipCodes(GetZipCodesRequest request)
        {
            return ServerDatabase.GenericService<GetZipCodesRequest, GetZipCodesResponse>("GetZipCodesHandler", request);
        }

        [Fact]
        public void A_request_reaches_its_handler_only_when_valid_and_from_a_known_consumer()
        {
            // A database of its own keeps this test's customer and zip code apart from the rows of
            // other tests.
            var dbFactory = new DefaultDbFactory(ServerDatabase.Create());
            using (var db = dbFactory.CreateDbContext())
            {
                // The username matches the consumer name passed to CreateRequest below, and the
                // password is set so that a different one can be refused.
                db.Customers.Add(new Customer { Id = Guid.NewGuid(), Username = "kommune", Password = "hemmelig", Name = "Kommunen", CreatedOn = DateTime.Now });
                db.ZipCodes.Add(new ZipCode { Postnr = "5003", City = "Bergen", KommuneNummer = "4601", KommuneNavn = "Bergen", Type = "G" });
                db.SaveChanges();
            }
            // The container must exist before any GenericService call, because ServiceUtil
            // resolves handlers through the locator set here; the using block disposes it at the
            // end.
            using (ServerDatabase.Container(dbFactory, new DefaultClock()))
            {
                // CreateRequest fills Credentials for consumer kommune; the later steps change
                // only the credentials of this same request object.
                var request = ServiceUtil.CreateRequest<GetZipCodesRequest>("kommune");
                request.ZipCode = "5003";
                var response = GetZipCodes(request);
                Assert.True(response.IsSuccess, response.Message);
                // Only one zip code row exists, so Single proves that the lookup by 5003 found it
                // and carried its municipality number 4601 across.
                Assert.Equal("4601", response.ZipCodes.Single().Kommunenummer);
                Assert.False(string.IsNullOrEmpty(response.ServerVersion));

                // a password, when sent, must be the customer's
                request.Credentials.Password = "feil";
                response = GetZipCodes(request);
                Assert.False(response.IsSuccess);
                // An authentication failure answers with consumer_not_authenticated and leaves
                // ZipCodes empty.
                Assert.Equal("consumer_not_authenticated", response.ErrorResource);
                Assert.Null(response.ZipCodes);

                // no credentials: refused as invalid before any handler runs
                request.Credentials = null;
                response = GetZipCodes(request);
                Assert.False(response.IsSuccess);
                // Validation comes before authentication, so a request without credentials gets
                // request_invalid rather than an authentication error.
                Assert.Equal("request_invalid", response.ErrorResource);
                Assert.Equal("Request parameter not valid", response.Message);
                Assert.Null(response.ZipCodes);
            }
        }

        /// <summary>
        /// Makes a fresh database with one customer, kommune, who has no password, runs fill on the
        /// same context and saves everything in one SaveChanges. Because nothing is saved yet, fill
        /// reaches that customer through Customers.Local, as the tests below do for foreign keys.
        /// Requests to this passwordless customer succeed in the tests below.
        /// </summary>
        private static DefaultDbFactory Database(Action<PriroroContext> fill)
        {
            var dbFactory = new DefaultDbFactory(ServerDatabase.Create());
            using (var db = dbFactory.CreateDbContext())
            {
                db.Customers.Add(new Customer { Id = Guid.NewGuid(), Username = "kommune", Name = "Kommunen", CreatedOn = DateTime.Now });
                fill(db);
                db.SaveChanges();
            }
            return dbFactory;
        }

        [Fact]
        public void A_municipality_number_finds_its_municipality_and_an_unknown_one_fails_with_a_message()
        {
            // Only municipality 4601 has a zip code row here.
            var dbFactory = Database(db => db.ZipCodes.Add(new ZipCode { Postnr = "5003", City = "Bergen", KommuneNummer = "4601", KommuneNavn = "Bergen", Type = "G" }));
            using (ServerDatabase.Container(dbFactory, new DefaultClock()))
            {
                var request = ServiceUtil.CreateRequest<GetZipCodesRequest>("kommune");
                request.KommuneNr = "4601";
                var response = GetZipCodes(request);
                Assert.True(response.IsSuccess, response.Message);
                Assert.Equal("Bergen", response.ZipCodes.Single().Kommunenavn);

                // 9999 matches no row, so the handler fails and names the number in Message.
                request.KommuneNr = "9999";
                response = GetZipCodes(request);
                Assert.False(response.IsSuccess);
                Assert.Contains("9999", response.Message);
            }
        }

        [Fact]
        public void Deleting_a_users_prefill_data_keeps_the_user_whom_only_a_request_to_delete_the_user_deletes()
        {
            var dbFactory = Database(db => db.SubmitUsers.Add(new SubmitUser { Id = Guid.NewGuid(), Username = "kari", CreatedOn = DateTime.Now }));
            using (ServerDatabase.Container(dbFactory, new DefaultClock()))
            {
                var request = ServiceUtil.CreateRequest<DeleteSubmitUserDataRequest>("kommune");
                request.SubmitUser = new eDocument.Server.Model.SubmitUser { Username = "kari" };
                request.DeletePrefillData = true;
                // Order matters: the first pass, with false, must leave kari in place so that the
                // second pass, with true, still has a user to delete.
                foreach (var deleteUser in new[] { false, true })
                {
                    request.DeleteSubmitUser = deleteUser;
                    var response = ServerDatabase.GenericService<DeleteSubmitUserDataRequest, DeleteSubmitUserDataResponse>("DeleteSubmitUserHandler", request);
                    Assert.True(response.IsSuccess, response.Message);
                    using (var db = dbFactory.CreateDbContext())
                        Assert.Equal(!deleteUser, db.SubmitUsers.Any(u => u.Username == "kari"));
                }
            }
        }

        [Fact]
        public void Deleting_only_the_user_deletes_the_users_submitted_instance_too()
        {
            Guid user = Guid.NewGuid(), instance = Guid.NewGuid();
            var dbFactory = Database(db =>
            {
                db.SubmitUsers.Add(new SubmitUser { Id = user, Username = "kari", CreatedOn = DateTime.Now });
                // A saved, submitted instance owned by kari; CustomerId comes from the customer
                // that Database added to the same unsaved context.
                db.Instances.Add(new Instance { Id = instance, SubmitUserId = user, TemplateVersionId = Guid.NewGuid(), CustomerId = db.Customers.Local.Single().Id, RefId = "SENDT1", IsSaved = true, IsSubmitted = true, CreatedOn = DateTime.Now });
            });
            using (ServerDatabase.Container(dbFactory, new DefaultClock()))
            {
                var request = ServiceUtil.CreateRequest<DeleteSubmitUserDataRequest>("kommune");
                request.SubmitUser = new eDocument.Server.Model.SubmitUser { Username = "kari" };
                // DeletePrefillData is left at its default; only deletion of the user is asked
                // for.
                request.DeleteSubmitUser = true;
                var response = ServerDatabase.GenericService<DeleteSubmitUserDataRequest, DeleteSubmitUserDataResponse>("DeleteSubmitUserHandler", request);
                Assert.True(response.IsSuccess, response.Message);
                // The response counts the one submitted instance of the deleted user.
                Assert.Equal(1, response.DeletedSubmittedInstancesCount);
                using (var db = dbFactory.CreateDbContext())
                    Assert.True(db.Instances.Single(i => i.Id == instance).IsDeleted);
            }
        }

        [Fact]
        public void A_task_saved_with_another_instances_id_is_refused_and_that_instance_is_left_as_it_was()
        {
            Guid template = Guid.NewGuid(), version = Guid.NewGuid(), taskInstance = Guid.NewGuid(), other = Guid.NewGuid(), user = Guid.NewGuid(), task = Guid.NewGuid();
            var dbFactory = Database(db =>
            {
                var customer = db.Customers.Local.Single().Id;
                db.Templates.Add(new Template { Id = template, Name = "Skjema", FormId = "SKJEMA", CustomerId = customer, CurrentVersionId = version, CreatedOn = DateTime.Now, IsPublished = true });
                db.TemplateVersions.Add(new TemplateVersion { Id = version, TemplateId = template, CreatedOn = DateTime.Now, Version = 1 });
                // Two saved instances of one version: taskInstance is the task's root, and other
                // is the one the request will name.
                foreach (var (id, refId) in new[] { (taskInstance, "OPPG01"), (other, "ANNEN1") })
                    db.Instances.Add(new Instance { Id = id, TemplateVersionId = version, CustomerId = customer, RefId = refId, IsSaved = true, CreatedOn = DateTime.Now });
                db.SubmitUsers.Add(new SubmitUser { Id = user, Username = "kari", ConsumerId = customer, CreatedOn = DateTime.Now });
                db.InstanceTasks.Add(new InstanceTask { Id = task, RootInstanceId = taskInstance, SubmitUserId = user, CreatedOn = DateTime.Now });
            });
            using (ServerDatabase.Container(dbFactory, new DefaultClock()))
            {
                var request = ServiceUtil.CreateRequest<SavevlaRenInstanceRequest>("kommune");
                request.SubmitUser = new eDocument.Server.Model.SubmitUser { Username = "kari" };
                // The model claims other's id while pointing at the task rooted in taskInstance.
                // Its ReferenceNumber NY0001 would overwrite other's RefId if the save went
                // through.
                request.Model = new eDocument.Core.Model.CoreModel { eDocumentInstanceID = other, eDocumentTemplateVersionID = version, ReferenceNumber = "NY0001", TaskId = task };
                var response = ServerDatabase.GenericService<SavevlaRenInstanceRequest, SavevlaRenInstanceResponse>("SaveInstanceHandler", request);

                // The mismatch between the model's instance and the task's root instance is
                // refused with instanceid_mismatch.
                Assert.Equal("instanceid_mismatch", response.ErrorResource);
                using (var db = dbFactory.CreateDbContext())
                    Assert.Equal("ANNEN1", db.Instances.Single(i => i.Id == other).RefId);
            }
        }

        [Fact]
        public void A_new_template_whose_first_version_is_refused_is_not_kept()
        {
            // No rows besides the customer, so the template in the request is new.
            var dbFactory = Database(db => { });
            using (ServerDatabase.Container(dbFactory, new DefaultClock()))
            {
                var request = ServiceUtil.CreateRequest<PublishTemplateRequest>("kommune");
                // A fresh TemplateId that matches no row, sent as a draft with a category that is
                // not in the database either.
                request.TemplateId = Guid.NewGuid();
                request.Name = "Skjema";
                request.FormID = "soknad";
                request.FormJson = "{}";
                request.IsDraft = true;
                request.Category = new eDocument.Server.Model.eDocumentTemplateCategory { eDocumentTemplateCategoryID = Guid.NewGuid(), Caption = "Skjema" };
                var response = ServerDatabase.GenericService<PublishTemplateRequest, PublishTemplateResponse>("PublishTemplateHandler", request);
                // The test checks only that publishing fails, not why, and that no template row
                // with the requested id is left behind.
                Assert.False(response.IsSuccess);
                using (var db = dbFactory.CreateDbContext())
                    Assert.False(db.Templates.Any(t => t.Id == request.TemplateId));
            }
        }
    }
}
