using eDocument.Core.Actions;
using eDocument.Core.Model;
using eDocument.Core.PrefillExecution;
using System;
using System.Collections.Generic;
using System.Security.Claims;
using System.Security.Principal;


namespace eDocument.Controls
{
    /// <summary>
    /// Holds context for which prefill integration is executed. For example account id with its identity provider etc...
    /// </summary>
    /// <remarks>At global level we use <see cref="PrefillExecutionContext"/> but only in process where we want to force executions etc. </remarks>
    public sealed class PrefillIntegrationContext
    {


        /// <summary>
        /// Logger is created once per instance, not shared statically across contexts.
        /// </summary>
        private Common.Logging.ILog Log = Common.Logging.LogManager.GetLogger(typeof(PrefillIntegrationContext));
        /// <summary>
        /// Creates unset object
        /// </summary>
        public PrefillIntegrationContext()
        {
            
        }

        /// <summary>
        /// Creates context by model
        /// </summary>
        /// <param name="model"></param>
        public PrefillIntegrationContext(ICoreModel model)
        {
            // Only this constructor rejects a null model. The parameterless constructor and the
            // Model setter both allow Model to stay or become null.
            if (model == null) throw new ArgumentNullException(nameof(model));
            _model = model;
        }
        private ICoreModel _model;
        private IFieldIdentificator _containerIdentificator;
        private IPrefillSourceCredentials _prefillSourceCredentials;

        /// <summary>
        /// Override for standard system wide user impersonation or login using client credentials
        /// </summary>
        public IPrefillSourceCredentials PrefillSourceCredentials
        {
            // The value is stored as given, including null, with no check.
            get { return _prefillSourceCredentials; }
            set { _prefillSourceCredentials = value; }
        }

        /// <summary>
        /// Override security level for the usage of prefill source, when in prefill source is set same or higner it will allow prefilling form
        /// </summary>
        public int? SecurityLevel { get; set; }

        /// <summary>
        /// Holds identification path of the container
        /// </summary>
        public IFieldIdentificator ContainerIdentificator
        {
            get { return _containerIdentificator; }
            set { _containerIdentificator = value; }
        }

        /// <summary>
        /// Holds core model for context
        /// </summary>
        public ICoreModel Model
        {
            get { return _model; }
            set { _model = value; }
        }   
        /// <summary>
        /// Dependency container where native services are stored for resolver
        /// </summary>
        public IResolver DependencyContainer { get; set; }
        /// <summary>
        /// Consumer which holds information about current user
        /// </summary>
        public IConsumer Consumer { get; set; }

        /// <summary>
        /// must populated user
        /// </summary>
        public ContextUser User { get; set; }

        /// <summary>
        /// execution group context for lifetime manegement
        /// </summary>
        public IExecutionContext ExecutionContext { get; set; }

        /// <summary>
        /// the run this prefill takes part in
        /// </summary>
        public ExecutionMode ExecutionMode { get; set; }

        /// <summary>
        /// implicitly converts to integration contect
        /// </summary>
        /// <param name="model"></param>
        public static implicit operator PrefillIntegrationContext(CoreModel model)
        {
            // Accepts only the concrete CoreModel type. A null CoreModel reaches the constructor
            // and throws ArgumentNullException, so the conversion can fail.
            return new PrefillIntegrationContext(model);
        }
        
        /// <summary>
        /// serves as shared dependency container
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="key"></param>
        /// <param name="func"></param>
        /// <returns></returns>
        public T GetData<T>(string key, Func<T> func)
            where T : class
        {
            // ExecutionContext must be assigned before this is called, or a NullReferenceException
            // is thrown. Storage and lookup by key are delegated to it, and func is handed over
            // rather than called here.
            return ExecutionContext.GetOrAdd<T>(key, func);
        }

        /// <summary>
        /// represents user for context
        /// </summary>
        public class ContextUser
        {

            /// <summary>
            /// user id
            /// </summary>
            public string Id { get; set; }
            /// <summary>
            /// hashied user id
            /// </summary>
            public string IdHashed { get; set; }
            /// <summary>
            /// user issuer
            /// </summary>
            public string IdentityProvider { get; set; }
            /// <summary>
            /// user email
            /// </summary>
            public string Email { get; set; }
            /// <summary>
            /// user mobile
            /// </summary>
            public string Mobile { get; set; }
            /// <summary>
            /// additional user properties fox flexiblility
            /// </summary>
            public IDictionary<string, string> PropertyBag { get; set; }
        }
    }
}
