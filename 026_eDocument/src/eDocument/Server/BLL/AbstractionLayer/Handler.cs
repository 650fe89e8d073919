/*
 * Base class for request handlers. A subclass implements Process and usually chains three steps:
 * AuthenticateConsumer loads the consumer from the request credentials, GetInstance loads the
 * target instance, and AuthorizeConsumer checks that consumer's access to that instance. The first
 * two store their results in fields that AuthorizeConsumer reads. Every failure or success is
 * written into one shared Response object, which is then returned.
 */
using System;
using eDocument.Server.Model.Requests;
using eDocument.Server.Model.Responses;
using eDocument.Api.Common;
using eDocument.Model;

namespace eDocument.Server.BLL.AbstractionLayer
{
    public abstract partial class Handler<TRequest, TResponse> : IDisposable, IApiService
        where TRequest : Request
        where TResponse : Response, new()
    {
        /// <summary>
        /// Created once per handler. Fail, FailFormat and Success all change this same object and
        /// return it, so a handler produces a single response.
        /// </summary>
        private readonly TResponse _response = new TResponse();
        private Customer _consumer;
        private Instance _instance;

        protected IDbFactory _dbFactory;

        public abstract TResponse Process(TRequest request);

        /// <summary>
        /// Access helper for instance resource access control.
        /// </summary>
        public InstanceAccessHelper InstanceAccessHelper { get; set; }
        public IConsumerRepository ConsumerRepository { get; set; }
        public IScopedServiceLocator ServiceLocator { get; set; }

        public IDbFactory DbFactory { get { return _dbFactory; } set { _dbFactory = value; } }
        public TResponse Response { get { return _response; } }
        public TRequest Request { get; set; }
        public Customer Consumer { get { return _consumer; } set { _consumer = value; } }
        public Instance Instance { get { return _instance; } }
        public bool AuthenticateConsumer(Request request)
        {
            return AuthenticateConsumer(request, ConsumerRepository);
        }

        /// <summary>
        /// The form the consumer commands (Add/RemoveConsumerHandler) call, with false: the consumer
        /// is authenticated as above (an admin user's sign-in is not taken here).
        /// </summary>
        public bool AuthenticateConsumer(Request request, bool allowAdminUser)
        {
            return AuthenticateConsumer(request, ConsumerRepository);
        }

        /// <summary>
        /// Finds the customer the request's credentials name and makes it the Consumer. In-process
        /// callers (ServiceUtil.CreateRequest) send the username alone; a password, when sent, must match.
        /// </summary>
        public bool AuthenticateConsumer(Request request, IConsumerRepository consumerRepository)
        {
            var credentials = request.Credentials;
            // If the credentials or username are missing, _consumer is left unchanged, so a
            // consumer set earlier through the Consumer setter still passes the check below.
            if (credentials != null && !string.IsNullOrEmpty(credentials.Username) && consumerRepository != null)
            {
                // Only a null password selects the username-only lookup. An empty-string password
                // still goes through the password-matching Get.
                _consumer = credentials.Password == null
                    ? consumerRepository.GetByUsername(credentials.Username)
                    : consumerRepository.Get(credentials.Username, credentials.Password);
            }
            if (_consumer == null)
            {
                // Passes the request argument, whereas Fail passes the Request property.
                Response.Fail("consumer_not_authenticated", request, _dbFactory);
                return false;
            }
            return true;
        }
        public AdminUserOnCustomer UserOnCustomer { get; set; }

        public AdminUser User { get; set; }

        public virtual bool GetInstance(GetInstanceRequest request, IInstanceRepository instanceRepository)
        {
            // Identifiers are tried in order: InstanceID first if it is not Guid.Empty, then
            // ExternalReferenceID, then ReferenceNumber. A whitespace-only external reference is
            // skipped, but a whitespace-only reference number is still looked up. If none is
            // given, any earlier _instance is kept.
            if (request.InstanceID != Guid.Empty)
                _instance = instanceRepository.Get(request.InstanceID);
            else if (!string.IsNullOrWhiteSpace(request.ExternalReferenceID))
                _instance = instanceRepository.GetByExternalReferenceId(request.ExternalReferenceID);
            else if(!string.IsNullOrEmpty(request.ReferenceNumber))
                _instance = instanceRepository.Get(request.ReferenceNumber);

            if (_instance == null)
            {
                Fail("instance_not_found");
                return false;
            }
            else
                return true;
        }

        public bool AuthorizeConsumer(Guid? subscriberConsumerID = null)
        {
            if(Consumer == null)
                throw new InvalidOperationException("Must invoke AuthenticateConsumer() before AuthorizeConsumer()");
            if(Instance == null)
                throw new InvalidOperationException("Must invoke GetInstance() before AuthorizeConsumer()");

            // A null subscriberConsumerID is passed to the helper as Guid.Empty.
            var result = InstanceAccessHelper.ConsumerHasAccess(Instance, Consumer.Id, subscriberConsumerID ?? Guid.Empty);
            if (!result.IsSuccess)
            {
                // The failure resource and its arguments come from the access helper's result.
                Fail(result.Resource, result.Args);
                return false;
            }
            else
                return true;
        }

        /// <summary>
        /// Uses the format overload of Response.Fail, which receives neither Request nor DbFactory,
        /// unlike Fail below.
        /// </summary>
        protected TResponse FailFormat(string format, params object[] args)
        {
            Response.Fail(format, args);
            return Response;
        }

        protected TResponse Success(string format = null, params object[] args)
        {
            Response.Success(format, args);
            return Response;
        }

        /// <summary>
        /// Hands the Request property and the database factory to Response.Fail along with the
        /// resource key and its arguments.
        /// </summary>
        protected TResponse Fail(string resource, params object[] args)
        {
            Response.Fail(resource, Request, _dbFactory, args);
            return Response;
        }

        #region IDisposable Members

        /// <summary>
        /// Does nothing here; subclasses that hold resources override it.
        /// </summary>
        public virtual void Dispose(){}

        #endregion
    }
}
