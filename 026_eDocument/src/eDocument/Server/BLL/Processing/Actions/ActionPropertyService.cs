/*
 * Fills an action object's attributed properties from stored parameter values. GetActionProperties
 * collects the public properties that carry ActionPropertyAttribute, and SetProperties walks that
 * list through SetProperty, stopping at the first failure and returning its message. For each
 * property, SetProperty first resolves a parameter id, either from the attribute or by looking up
 * a Parameter by action type and name. It then picks a value: the subscription's per-action JSON
 * first, then the invoking consumer's per-destination JSON, then the ParameterOnAction row for
 * this action. The chosen string is converted to the property's type and set by reflection, and a
 * blank value leaves the property as it is.
 */
namespace eDocument.Server.BLL.Processing.Actions
{
    using System;
    using System.Data.Entity;
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;
    using global::Common.Logging;
    using Newtonsoft.Json.Linq;
    using eDocument.Api.Common;
    using eDocument.Core.Actions;
    using eDocument.Model;

    internal class ActionPropertyService : IActionPropertyService, IApiService
    {
        private static readonly ILog _log = LogManager.GetLogger(typeof (ActionPropertyService).FullName);
        /// <summary>
        /// Each SetProperty call opens its own context from this factory and disposes it before
        /// returning.
        /// </summary>
        private readonly IDbFactory _dbFactory;

        /// <summary>
        /// You have an ActionType in code, but the corresponding ParameterOnActionType-list is not found in Admin. 
        /// This is necessary info (or at least correct info) about the parameters for your Action.
        /// </summary>
        internal const string ERROR_PARAMETERONACTIONTYPEROW_NOTFOUND = "Unable to find necessary setup info. ParameterOnActionTypeRow not found for ActionTypeID.";

        /// <summary>
        /// The property is a property on an Action, and has an ActionPropertyAttribute. 
        /// You are setting it with a parameter/key-value-pair from the ParameterOnAction list. This property does not have a setter.
        /// </summary>
        internal const string ERROR_PROPERTYISREADONLY = "The property is read only. Specify a public setter on the property.";

        /// <summary>
        /// The property is a property on an Action, and has an ActionPropertyAttribute. 
        /// The ActionPropertyAttribute has a ParameterID set, and the value set is an invalid Guid.
        /// </summary>
        internal const string ERROR_ACTIONPROPERTY_INVALIDPARAMETERIDGUID = "Property had an invalid Guid set.";
        /// <summary>
        /// Appended to each error message above, filled with the action's assembly-qualified type
        /// name and the property name, so the failing property can be located.
        /// </summary>
        const string PROPERTYINFO = " ActionType={0}. PropertyName={1}";

        public ActionPropertyService(IDbFactory dbFactory)
        {
            _dbFactory = dbFactory;
        }

        /// <summary>
        /// Gets the decorated properties with the ActionPropertyAttribute.
        /// </summary>
        /// <param name="actionType">Type of the action.</param>
        /// <returns>IList&lt;ActionProperty&gt;.</returns>
        /// <exception cref="System.ArgumentNullException">actionType</exception>
        public IList<ActionProperty> GetActionProperties(Type actionType)
        {
            if (actionType == null) throw new ArgumentNullException(@"actionType");

            // Type.GetProperties without binding flags returns only public properties, so a
            // non-public property is never considered even if it carries the attribute.
            PropertyInfo[] properties = actionType.GetProperties();
            IList<ActionProperty> attributedProperties = new List<ActionProperty>();

            if (properties != null)
            {
                foreach (PropertyInfo propertyInfo in properties)
                {
                    // Only the first ActionPropertyAttribute found is used; a property without one
                    // is skipped, so a type with none yields an empty list.
                    object[] attributes = propertyInfo.GetCustomAttributes(typeof (ActionPropertyAttribute), true);

                    if (attributes != null && attributes.Length > 0)
                    {
                        var attr = attributes[0] as ActionPropertyAttribute;
                        if (attr != null)
                        {
                            attributedProperties.Add(new ActionProperty(attr, propertyInfo));
                        }
                    }
                }
            }

            return attributedProperties;
        }

        /// <summary>
        /// Goes through all ActionProperties attached to the specified action, and sets the Property value according to the respective rules.
        /// </summary>
        /// <param name="actionDecorator">The action to set properties on.</param>
        /// <param name="errorMessage">A place to put a error-message on failure.</param>
        /// <param name="context">A process context to process "processing-time" info (subscriptions/consumers) ?? (else) admin-time info</param>
        /// <returns><c>true</c> if successfully set all properties, <c>false</c> on failure.</returns>
        /// <exception cref="System.ArgumentNullException">actionDecorator</exception>
        public bool SetProperties(ActionDecorator actionDecorator, out string errorMessage, string culture = null, ProcessContext context = null)
        {
            if (actionDecorator == null) throw new ArgumentNullException(@"actionDecorator");

            // Properties are read from the runtime type of the wrapped action, not from the
            // decorator.
            IList<ActionProperty> attributedProperties = GetActionProperties(actionDecorator.Action.GetType());

            foreach (ActionProperty attributedProperty in attributedProperties)
            {
                // SetProperty returns false only with a message set, so the first failure ends the
                // loop and later properties stay unset; a missing value returns true and the loop
                // goes on.
                if (!SetProperty(attributedProperty, actionDecorator, out errorMessage, culture, context) && !string.IsNullOrEmpty(errorMessage))
                {
                    return false;
                }
            }

            // Reached only when every property was set or had no value; the out parameter must
            // still be assigned.
            errorMessage = null;
            return true;
        }

        internal bool SetProperty(ActionProperty property, ActionDecorator actionDecorator, out string errorMessage, string culture = null, ProcessContext context = null)
        {
            ParameterOnAction parameterOnActionRow;
            Subscription subscription;
            JObject subscriptionActionParameters, subscriptionConsumerParameters;
            string val;

            using (PriroroContext db = _dbFactory.CreateDbContext())
            {
                Guid parameterId;

                // A property without a setter is reported as an error rather than skipped, so one
                // attributed read-only property makes the whole SetProperties call fail.
                if (!property.Property.CanWrite)
                {
                    errorMessage = ERROR_PROPERTYISREADONLY + string.Format(PROPERTYINFO, actionDecorator.Action.GetType().AssemblyQualifiedName, property.Property.Name);
                    return false;
                }

                if (string.IsNullOrEmpty(property.Attribute.ParameterID))
                {
                    // No parameterID is specified on the Attribute, so use actionTypeID to find the corresponding Parameter.
                    string parameterName = property.Attribute.Name ?? property.Property.Name; // Est. if name not set, use propertyName

                    // There are two options; Either try to find Parameter with a PriorParameterOnAction with correct Action, or just fall back to Parameter list.
                    Parameter resolvedParameter =
                        db.Parameters.AsNoTracking().Join(db.ParametersOnActions.AsNoTracking(), parameter => parameter.Id, parameterOnAction => parameterOnAction.ParameterId,
                                                 (parameter, parameterOnAction) => new {parameter, parameterOnAction})
                            .Where(joined => joined.parameter.ActionTypeId == actionDecorator.ActionTypeID
                                                                && joined.parameter.Name == parameterName
                                                                && joined.parameterOnAction.ParameterValue != string.Empty
                                                                && joined.parameterOnAction.ActionId == actionDecorator.ActionID)
                            .Select(joined => joined.parameter).SingleOrDefault() ??
                        db.Parameters.FirstOrDefault(p => p.ActionTypeId == actionDecorator.ActionTypeID && p.Name == parameterName);

                    // Resolution first looks for a Parameter with a non-empty ParameterOnAction
                    // row for this exact action, and SingleOrDefault throws if more than one such
                    // row matches. Otherwise it takes the first Parameter of the action type with
                    // that name, whatever its action rows. The result is null only when the action
                    // type has no parameter of that name.
                    if (resolvedParameter == null)
                    {
                        errorMessage = ERROR_PARAMETERONACTIONTYPEROW_NOTFOUND + string.Format(PROPERTYINFO, actionDecorator.Action.GetType().AssemblyQualifiedName, property.Property.Name);
                        return false;
                    }

                    parameterId = resolvedParameter.Id;
                    _log.DebugFormat("Resolved parameterID using the type of the action and name of the property {0}.{1} -> {2}", actionDecorator.ActionTypeID, property.Property.Name, parameterId);
                }
                else
                {
                    try
                    {
                        // A malformed string makes new Guid throw FormatException, which becomes a
                        // false result instead of propagating; a well-formed id is used as is,
                        // without checking that a Parameter row has it.
                        parameterId = new Guid(property.Attribute.ParameterID);
                        _log.DebugFormat("Resolved parameterID using Attribute.ParameterID {0}", parameterId);
                    }
                    catch (FormatException)
                    {
                        errorMessage = ERROR_ACTIONPROPERTY_INVALIDPARAMETERIDGUID + string.Format(PROPERTYINFO, actionDecorator.Action.GetType().AssemblyQualifiedName, property.Property.Name);
                        return false;
                    }
                }

                // The row may be null, since it only serves as the last fallback for the value;
                // SingleOrDefault throws if the action has two rows for the same parameter.
                parameterOnActionRow = db.ParametersOnActions.AsNoTracking().SingleOrDefault(p => p.ParameterId == parameterId && p.ActionId == actionDecorator.ActionID);
                errorMessage = null;

                subscriptionActionParameters = null;
                subscriptionConsumerParameters = null;
                // At every later stage, an empty or whitespace value means no value has been found
                // yet.
                val = string.Empty;
                // Subscription and consumer values apply only when a context with a subscription
                // is given; without one only the ParameterOnAction row is used.
                if (context != null && context.Subscription != null)
                {
                    // Re-read by id so the stored ActionParameters are used; Single throws if no
                    // subscription with that id exists.
                    subscription =
                        db.Subscriptions.Single(s => s.Id == context.Subscription.Id);

                    if (!string.IsNullOrWhiteSpace(subscription.ActionParameters))
                        subscriptionActionParameters = JObject.Parse(subscription.ActionParameters);

                    if (subscriptionActionParameters != null)
                    {
                        // Expected JSON shape is an object keyed by action id, each value an
                        // object mapping parameter id to a string. Guid.ToString gives lower-case
                        // hex, so the lookup tries that key first and then the upper-case form;
                        // keys in any other casing are not matched.
                        JObject subscriptionActionParameter = subscriptionActionParameters[actionDecorator.ActionID.ToString()] as JObject;
                        if (subscriptionActionParameter != null && subscriptionActionParameter[parameterId.ToString()] != null)
                            val = subscriptionActionParameter[parameterId.ToString()].Value<string>();
                        else if (subscriptionActionParameter != null && subscriptionActionParameter[parameterId.ToString().ToUpper()] != null)
                            val = subscriptionActionParameter[parameterId.ToString().ToUpper()].Value<string>();
                    }
                    if (string.IsNullOrWhiteSpace(val))
                    {

                        // Consumer properties use the same shape, keyed first by destination
                        // system id; they are consulted only when the subscription gave no value,
                        // and are skipped when there is no destination system.
                        if (!string.IsNullOrWhiteSpace(context.InvokerConsumer.JsonProperties))
                            subscriptionConsumerParameters = JObject.Parse(context.InvokerConsumer.JsonProperties);
                        if (subscriptionConsumerParameters != null && context.DestinationSystem != null)
                        {
                            JObject subscriptionConsumerParameter = subscriptionConsumerParameters[context.DestinationSystem.Id.ToString()] as JObject;
                            if (subscriptionConsumerParameter != null && subscriptionConsumerParameter[parameterId.ToString()] != null)
                                val = subscriptionConsumerParameter[parameterId.ToString()].Value<string>();
                            else if (subscriptionConsumerParameter != null && subscriptionConsumerParameter[parameterId.ToString().ToUpper()] != null)
                                val = subscriptionConsumerParameter[parameterId.ToString().ToUpper()].Value<string>();
                        }
                    }
                }

                // Last fallback is the value stored for this action in its ParameterOnAction row.
                if (string.IsNullOrWhiteSpace(val) && parameterOnActionRow != null && parameterOnActionRow.ParameterValue != null && !string.IsNullOrEmpty(parameterOnActionRow.ParameterValue)) val = parameterOnActionRow.ParameterValue;
                if (string.IsNullOrWhiteSpace(val))
                {
                    // With nothing configured anywhere, the property keeps its current value, such
                    // as a constructor default, and this counts as success.
                    return true;
                }
                _log.DebugFormat(@"Setting property {0}={1}", property.Property.Name, val);

                if (property.Property.PropertyType == typeof (Guid))
                {
                    // A malformed Guid string throws FormatException here; unlike the attribute id
                    // above, it is not caught.
                    property.Property.SetValue(actionDecorator.Action, new Guid(val), null);
                }
                else if (property.Property.PropertyType.IsEnum)
                {
                    // Enum.Parse is case-sensitive and accepts a member name, comma-separated
                    // names or a number.
                    property.Property.SetValue(actionDecorator.Action, Enum.Parse(property.Property.PropertyType, val), null);
                }
                else
                {
                    string value = val;

                    if (property.Attribute.IsLocalizable)
                    {
                        // For localizable properties, ActionTextReplacer.SelectCulture narrows the
                        // stored string using the culture argument before conversion.
                        value = ActionTextReplacer.SelectCulture(value, culture);
                    }

                    try
                    {
                        // Convert.ChangeType handles IConvertible targets such as int, bool or
                        // DateTime; for example "42" for an int property becomes 42.
                        property.Property.SetValue(actionDecorator.Action, Convert.ChangeType(value, property.Property.PropertyType), null);
                    }
                    catch (Exception e)
                    {
                        // A conversion failure is not returned as false: it propagates as an
                        // exception carrying the attribute's caption, the target type and the
                        // value, with the original exception as inner exception.
                        throw new Exception(string.Format("Feilet ved konvertering av type. Egenskap-navn: {0}, Egenskap-type: {1}, verdi: '{2}'", property.Attribute.Caption, property.Property.PropertyType, value), e);
                    }
                }
            }

            return true;
        }
    }
}
