/*
 * Deletes a submit user's data, found by username, as far as the request's flags ask. Process
 * finds the user, then runs DeleteInstances and DeletePrefillData on one shared context, and each
 * of them adds what it removes to the response's counts. The user row itself goes only when
 * DeleteSubmitUser is set, and that flag also turns on every other kind of deletion. Submitted
 * instances are only flagged deleted, while saved ones lose their attachments, their core model
 * and their row.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using eDocument.Core.Web;
using eDocument.Model;
using eDocument.Server.Model;
using eDocument.Server.Model.Requests;
using eDocument.Server.Model.Responses;

namespace eDocument.Server.BLL.AbstractionLayer
{
    sealed class DeleteSubmitUserHandler : Handler<DeleteSubmitUserDataRequest, DeleteSubmitUserDataResponse>
    {
        readonly Core.Model.IAttachmentRepository _attachmentRepository;
        readonly IDbFactory _dbFactory;
        readonly ICoreModelRepository _coreModelRepository;
        readonly IClock _clock;

        public DeleteSubmitUserHandler(
            Core.Model.IAttachmentRepository attachmentRepository, IDbFactory dbFactory, 
            ICoreModelRepository coreModelRepository, IClock clock)
        {
            _attachmentRepository = attachmentRepository;
            _dbFactory = dbFactory;
            _coreModelRepository = coreModelRepository;
            _clock = clock;
        }

        public override DeleteSubmitUserDataResponse Process(DeleteSubmitUserDataRequest request)
        {
            using (var db = _dbFactory.CreateDbContext())
            {
                global::eDocument.Model.SubmitUser submitUser;


                Success();
                // SingleOrDefault throws if more than one user has the username; no match leads to
                // the else branch, which still reports success, with a message.
                submitUser = db.SubmitUsers.SingleOrDefault(u => u.Username == Request.SubmitUser.Username);
                if (submitUser != null)
                {
                    DeleteInstances(submitUser.Id, db);
                    // Returning here skips every SaveChanges, so the instance changes made in db
                    // are dropped when the context is disposed, although attachment and core model
                    // deletions already done through the repositories are not undone.
                    if (!Response.IsSuccess) return Response;

                    DeletePrefillData(submitUser.Id, db);
                    if (!Response.IsSuccess) return Response;

                    if (Request.DeleteSubmitUser)
                        db.SubmitUsers.Remove(submitUser);
                    // Commits the user removal and any changes still pending; when
                    // DeletePrefillData ran, it has already saved the instance changes.
                    db.SaveChanges();
                } else
                    Success("User not found [Consumer={0}] [Username={1}]", request.Credentials.Username, request.SubmitUser.Username);
            }
            return Response;
        }

        void DeleteInstances(Guid submitUserId, PriroroContext db)
        {
            // With none of the three flags nothing is touched; DeleteSavedInstances alone, for
            // example, removes saved unsubmitted instances and leaves submitted ones as they are.
            if (Request.DeleteSavedInstances || Request.DeleteSubmittedInstances || Request.DeleteSubmitUser)
            {
                IQueryable<global::eDocument.Model.Instance> instances;


                instances = db.Instances.Where(i => i.SubmitUserId == submitUserId);
                if (instances.Any())
                    foreach (var i in instances)
                    {
                        // A submitted instance keeps its row and is only marked IsDeleted; an
                        // instance neither submitted nor saved matches neither branch and stays.
                        if (i.IsSubmitted && (Request.DeleteSubmittedInstances || Request.DeleteSubmitUser))
                        {
                            i.IsDeleted = true;
                            Response.DeletedSubmittedInstancesCount++;
                        }
                        else if (i.IsSaved && !i.IsSubmitted && (Request.DeleteSavedInstances || Request.DeleteSubmitUser))
                        {
                            // DeleteFile returns a count that is added to the attachment total;
                            // the file and the core model go through the injected repositories,
                            // not through db.
                            Response.DeletedAttachmentsCount += _attachmentRepository.DeleteFile(i.Id);
                            _coreModelRepository.DeleteCoreModel(i.Id);
                            Response.DeletedSavedInstancesCount++;
                            db.Instances.Remove(i);
                        }
                    }
            }
        }

        void DeletePrefillData(Guid submitUserId, PriroroContext db)
        {
            if (Request.DeletePrefillData || Request.DeleteSubmitUser)
            {
                List<SubmitUserOnCodeField> prefillSets;
                List<SubmitUserOnCodeFieldColumn> prefillSingleValues;
                
                
                // Both lists are loaded before any removal; rows from both tables add to the one
                // DeletedPrefillDataCount.
                prefillSets = db.SubmitUserOnCodeFields.Where(x => x.SubmitUserId == submitUserId).ToList();
                prefillSingleValues = db.SubmitUserOnCodeFieldColumns.Where(x => x.SubmitUserId == submitUserId).ToList();
                if (prefillSets.Count > 0)
                    foreach (var x in prefillSets)
                    {
                        db.SubmitUserOnCodeFields.Remove(x);
                        Response.DeletedPrefillDataCount++;
                    }

                if (prefillSingleValues.Count > 0)
                    foreach (var x in prefillSingleValues)
                    {
                        db.SubmitUserOnCodeFieldColumns.Remove(x);
                        Response.DeletedPrefillDataCount++;
                    }

                // Saves the shared context, so pending instance changes from DeleteInstances are
                // written here too.
                db.SaveChanges();
            }
        }
    }
}
