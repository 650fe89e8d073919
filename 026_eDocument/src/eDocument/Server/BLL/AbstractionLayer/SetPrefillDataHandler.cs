/*
 * Stores prefill data for a submit user, creating the user first when the username is unknown. The
 * subscriber consumer defaults to the calling consumer and is used only as the new user's
 * consumer. The user's ID and whether the user was just created are passed to PrefillCodeHandler.
 */
using eDocument.Model;
using eDocument.Server.BLL.PrefillSupport;
using eDocument.Server.Model.Requests;
using eDocument.Server.Model.Responses;
using System;
using eDocument.Core.Web;

namespace eDocument.Server.BLL.AbstractionLayer
{
    internal sealed class SetPrefillDataHandler : Handler<SetPrefillDataRequest, SetPrefillDataResponse>
    {
        private readonly ISubmitUserRepository _submitUserRepository;
        private readonly PrefillCodeHandler _prefillCodeHandler;
        private readonly IClock _clock;

        public SetPrefillDataHandler(ISubmitUserRepository submitUserRepository, PrefillCodeHandler prefillCodeHandler, IClock clock)
        {
            _submitUserRepository = submitUserRepository;
            _prefillCodeHandler = prefillCodeHandler;
            _clock = clock;
        }

        public override SetPrefillDataResponse Process(SetPrefillDataRequest request)
        {
            // Guid.Empty means the caller itself is the subscriber.
            var subscriberId = request.SubscriberConsumerID == Guid.Empty ? Consumer.Id : request.SubscriberConsumerID;
            var submitUser = _submitUserRepository.GetByUsername(request.SubmitUser.Username);
            Guid submitUserId;
            var isNew = false;

            if (submitUser != null)
            {
                submitUserId = submitUser.Id;
            }
            else
            {
                // A new user is added in its own context and committed before the prefill update
                // runs. It gets a fresh ID and an empty namespace.
                isNew = true;

                using (var context = _dbFactory.CreateDbContext())
                {
                    submitUser = new global::eDocument.Model.SubmitUser();
                    submitUser.Id = Guid.NewGuid();
                    submitUser.CreatedOn = _clock.Now;
                    submitUser.ConsumerId = subscriberId;
                    submitUser.Namespace = string.Empty;
                    submitUser.Username = request.SubmitUser.Username;
                    submitUserId = submitUser.Id;

                    context.SubmitUsers.Add(submitUser);
                    context.SaveChanges();
                }
            }

            _prefillCodeHandler.UpdatePrefillData(request.PrefillData, submitUserId, isNew);

            Success();
            return Response;
        }
    }
}
