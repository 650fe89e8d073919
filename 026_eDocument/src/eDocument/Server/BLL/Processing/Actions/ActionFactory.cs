/*
 * Builds a ready-to-run action from a stored action row. It looks up the row's action type and
 * resolves the named .NET type through the scoped service locator. It checks licensing when a
 * context is given, then wraps the action in an ActionDecorator. Next it applies optional JSON
 * settings from the row's Comment, sets the action properties, and loads the response item types.
 * Failures return null with a message in the out parameter; only a null row throws.
 */
using System;
using System.Linq;
using Common.Logging;
using eDocument.Api.Common;
using eDocument.Core.Actions;
using eDocument.Model;
using Newtonsoft.Json.Linq;

namespace eDocument.Server.BLL.Processing.Actions
{
	public sealed class ActionFactory : IActionFactory, IApiService
    {
        private readonly IActionPropertyService _actionPropertyService;
        private readonly ResponseItemTypeRepository _responseItemTypeRepository;
        private readonly LicenseHandler _licenseHandler;
		private readonly IScopedServiceLocator _serviceLocator;
		private readonly IDbFactory _dbFactory;
        private static readonly ILog Log = LogManager.GetLogger(typeof(ActionFactory));
        /// <summary>
        /// Each of these constants is a message prefix; the failing id, name or type name is
        /// appended to it.
        /// </summary>
        internal const string ERROR_ACTIONTYPEROW_NOTFOUND = "ActionType with ID does not exist: ";
        internal const string ERROR_ACTIONTYPEROW_TYPENAMENOTSET = "ActionType.TypeName is null or empty string: ";
        internal const string ERROR_ACTIONTYPEROW_INVALIDTYPENAME = "Unable to get type: ";
        internal const string ERROR_ACTIONTYPEROW_TYPEISNOTIACTION = "Type is not an IAction: ";

		public ActionFactory(IActionPropertyService actionPropertyService, ResponseItemTypeRepository responseItemTypeRepository, LicenseHandler licenseHandler, IScopedServiceLocator serviceLocator, IDbFactory dbFactory)
        {
            _actionPropertyService = actionPropertyService;
            _responseItemTypeRepository = responseItemTypeRepository;
            _licenseHandler = licenseHandler;
	        _serviceLocator = serviceLocator;
	        _dbFactory = dbFactory;
        }

        /// <summary>
        /// On success errorMessage is null; on each failure it holds the reason and the method
        /// returns null. The culture and context arguments are passed to property setting, and the
        /// context also turns on the licence check. Set skipResponseItemLoading to leave
        /// ResponseItemTypes unset.
        /// </summary>
        public ActionDecorator GetActionDecorator(eDocument.Model.Action actionRow, out string errorMessage, string culture = null, ProcessContext context = null, bool skipResponseItemLoading = false)
        {
            if (actionRow == null) throw new ArgumentNullException(nameof(actionRow));

            Log.Debug($"GetAction([actionName={actionRow.Name}]) start");

            ActionType actionType;

            // The context lives only for this one query. SingleOrDefault throws if two action
            // types share the id.
            using (var db = _dbFactory.CreateDbContext())
                actionType = db.ActionTypes.SingleOrDefault(t => t.Id == actionRow.ActionTypeId);

            if (actionType == null)
            {
                errorMessage = ERROR_ACTIONTYPEROW_NOTFOUND + actionRow.ActionTypeId;
                return null;
            }

            if (string.IsNullOrEmpty(actionType.TypeName))
            {
                errorMessage = ERROR_ACTIONTYPEROW_TYPENAMENOTSET + actionType.Name;
                return null;
            }

            // Passing false makes Type.GetType return null instead of throwing for a name it
            // cannot resolve.
            var type = Type.GetType(actionType.TypeName, false);
            if (type == null)
            {
                errorMessage = ERROR_ACTIONTYPEROW_INVALIDTYPENAME + actionType.TypeName;
                return null;
            }

            // Going through the locator lets the action's constructor dependencies be injected. A
            // resolved object that is not an IAction is rejected here.
            var instance = _serviceLocator.Resolve(type);
            var action = instance as IAction;
            if (action == null)
            {
                errorMessage = ERROR_ACTIONTYPEROW_TYPEISNOTIACTION + type.FullName;
                return null;
            }

            Log.Debug($"Created action {type.FullName}");

            // The licence check runs only when a context with an invoker consumer is supplied.
            // .Result blocks until the asynchronous check finishes.
            if (context != null && context.InvokerConsumer != null && !_licenseHandler.HasLicenseFor(context.InvokerConsumer.Username, action, true).Result)
            {
                errorMessage = "'" + context.InvokerConsumer.Username + "' does not have license for use of '" + type.FullName + "'.";
                return null;
            }

            var decorator = new ActionDecorator(action);
            decorator.ActionID = actionRow.Id;
            decorator.Name = actionRow.Name;
            decorator.ActionTypeID = actionRow.ActionTypeId;

            JObject jsonData = null;
            // Comment may hold JSON settings, but malformed JSON is swallowed and the action keeps
            // its defaults. Only actions implementing IJsonSerializableAction receive the data,
            // and this happens before SetProperties runs.
            if (!String.IsNullOrWhiteSpace(actionRow.Comment))
            {
                try
                {
                    jsonData = JObject.Parse(actionRow.Comment);
                }
                catch
                {
                    // ignored
                }

                if (jsonData != null)
                {
                    var jsonAction = action as IJsonSerializableAction;
                    jsonAction?.JsonDeserialize(jsonData);
                }
            }

            // SetProperties writes its own failure reason into errorMessage.
            if (!_actionPropertyService.SetProperties(decorator, out errorMessage, culture, context))
                return null;

            if (!skipResponseItemLoading)
            {
                // Response item types listed on the action attribute take precedence. The lookup
                // by action id is used only when the attribute lists none.
                if (decorator.ActionAttribute.ResponseItemTypes != null && decorator.ActionAttribute.ResponseItemTypes.Length != 0)
                    decorator.ResponseItemTypes = _responseItemTypeRepository.GetByActionAttribute(decorator.ActionAttribute);
                else
                    decorator.ResponseItemTypes = _responseItemTypeRepository.GetByActionID(actionRow.Id);
            }

            errorMessage = null;
            return decorator;
        }
    }
}
