 /*
  * Keeps the ActionTypes and Parameters tables in step with action classes found by reflection,
  * and registers those classes in the Autofac locator. Reflect hands each type to ProcessAction.
  * ProcessAction finds or creates the type's ActionType row, overwrites its descriptive columns
  * from the ActionAttribute, saves, registers the type, and then has the nested
  * ActionPropertyReflector do the same for properties carrying ActionPropertyAttribute. Every
  * processed type is recorded in _loadedTypes, and afterwards FindMissing deletes ActionType rows
  * not recorded there unless an action still uses them. Parameter rows get the same sweep for each
  * action type.
  */
 using Autofac;
 using Common.Logging;
 using eDocument.Api.Common;
 using eDocument.Api.Core.Handlers.Processing;
 using eDocument.Core.Actions;
 using eDocument.Model;
 using eDocument.Server.BLL.Processing.Actions;
 using System;
 using System.Collections.Generic;
 using System.Linq;
 using System.Reflection;
 using System.Text;

namespace eDocument.Api.Core.Handlers.Processing
{
    internal class ActionTypeReflector
    {
        private static readonly ILog _log = LogManager.GetLogger(typeof(ActionTypeReflector).FullName);

        /// <summary>
        /// Keyed by assembly-qualified name, the same string stored in ActionType.TypeName, so
        /// FindMissing can match rows against it. It is never cleared, so a second Reflect call on
        /// one instance still counts earlier types as loaded.
        /// </summary>
        private readonly Dictionary<string, Type> _loadedTypes;
        public ActionTypeReflector()
        {
            _loadedTypes = new Dictionary<string, Type>();
        }

        /// <summary>
        /// Each call uses its own context and commits the ActionType row before registering the
        /// type and reflecting its parameters, so a failure in the parameter step leaves the
        /// ActionType row saved.
        /// </summary>
        private void ProcessAction(IDbFactory _dbFactory, AutofacServiceLocator _autofacServiceLocator, Type action, ActionAttribute attribute)
        {
            using (var _context = _dbFactory.CreateDbContext())
            {
                _log.Debug($"Found action: { action.AssemblyQualifiedName}");
                // Recorded before any database work. A type passed twice makes Add throw
                // ArgumentException, which aborts this type and every later type in the Reflect
                // loop.
                _loadedTypes.Add(action.AssemblyQualifiedName, action);

                // A fixed ActionTypeID finds the row by Guid even after the class is renamed.
                // Without one, the lookup uses the assembly-qualified name, which includes the
                // assembly version, so a version change finds no match and creates a new row,
                // leaving the old row to FindMissing. A non-GUID ActionTypeID makes new Guid throw
                // FormatException.
                ActionType actionTypeRow = string.IsNullOrEmpty(attribute.ActionTypeID)
                    ? _context.ActionTypes.SingleOrDefault(t => t.TypeName == action.AssemblyQualifiedName)
                    : _context.ActionTypes.SingleOrDefault(t => t.Id == new Guid(attribute.ActionTypeID));

                if(actionTypeRow == null)
                {
                    actionTypeRow = CreateAction(attribute, action);
                    _context.ActionTypes.Add(actionTypeRow);
                }
                else
                    _log.DebugFormat("Action already exists, skipping creation: {0}", action.AssemblyQualifiedName);

                // Runs for new and existing rows alike, so attribute edits overwrite stored values
                // on every Reflect. TypeName is rewritten too, which keeps a row found by Id
                // matching the current class for FindMissing.
                CopyProperties(actionTypeRow, attribute, action);
                // Commits the row before the parameter reflector, working in its own contexts,
                // stores Parameter rows carrying actionTypeRow.Id.
                _context.SaveChanges();

                //register
                _autofacServiceLocator.Register(builder => builder.RegisterType(action).AsSelf().AsImplementedInterfaces());

                // reflect parameters
                ActionPropertyReflector actionPropertiesReflector = new ActionPropertyReflector(_dbFactory);
                actionPropertiesReflector.Reflect(actionTypeRow, action, _autofacServiceLocator);
            }
        }

        /// <summary>
        /// Sets only Id; CopyProperties fills every other column right after. Id comes from
        /// ActionTypeID when set, otherwise from a new random Guid.
        /// </summary>
        private static ActionType CreateAction(ActionAttribute attribute, Type type)
        {
            ActionType row = new ActionType()
            {
                Id = string.IsNullOrEmpty(attribute.ActionTypeID) ? Guid.NewGuid() : new Guid(attribute.ActionTypeID)
            };

            _log.Info($"Created ActionType: {type.AssemblyQualifiedName}");

            return row;
        }

        /// <summary>
        /// A null Description becomes an empty string. An empty Caption falls back to the short
        /// class name, e.g. a class InvoiceAction with no Caption gets Name "InvoiceAction".
        /// </summary>
        private static void CopyProperties(ActionType row, ActionAttribute attribute, Type action)
        {
            row.Comment = attribute.Description ?? string.Empty;
            row.TransferToRemoteServer = attribute.TransferToRemoteServer;
            row.Name = string.IsNullOrEmpty(attribute.Caption) ? action.Name : attribute.Caption;
            row.TypeName = action.AssemblyQualifiedName;
            row.IsHidden = attribute.IsHidden;
        }

        /// <summary>
        /// Precondition: every type carries ActionAttribute, otherwise the null attribute makes
        /// ProcessAction throw NullReferenceException. The missing-row sweep runs only after the
        /// loop, so it sees every type of this call.
        /// </summary>
        public void Reflect(IEnumerable<Type> types, IDbFactory dbFactory, AutofacServiceLocator serviceLocator)
        {
            foreach (var type in types)
                ProcessAction(dbFactory, serviceLocator, type, type.GetCustomAttribute<ActionAttribute>());

            FindMissing(dbFactory);
        }

        /// <summary>
        /// Returns true when at least one Action row references the type's Id. usages lists those
        /// action names, each followed by ", ", e.g. actions A and B give "A, B, ".
        /// </summary>
        public bool IsInUse(ActionType actionTypeRow, out string usages, IDbFactory _dbFactory)
        {
            using (var _context = _dbFactory.CreateDbContext())
            {
                var sb = new StringBuilder();
                var actions = _context.Actions.AsNoTracking().Where(a => a.ActionTypeId == actionTypeRow.Id);
                var hasActions = false;
                foreach (var a in actions)
                {
                    hasActions = true;
                    sb.Append(a.Name + ", ");
                }

                usages = sb.ToString();

                return hasActions;
            }
        }

        /// <summary>
        /// Remove only stages deletions, and the single SaveChanges at the end commits them
        /// together, so an exception partway through deletes nothing.
        /// </summary>
        private void FindMissing(IDbFactory _dbFactory)
        {
            using (var _context = _dbFactory.CreateDbContext())
            {
                // finner actions som finnes i databasene, men ikke i assembly'ene som er lastet
                var rows = _context.ActionTypes;
                foreach (var row in rows)
                {
                    if (string.IsNullOrEmpty(row.TypeName))
                    {
                        _log.Warn($"Found ActionType without TypeName set: {row.Name}");
                        continue;
                    }

                    if (!_loadedTypes.ContainsKey(row.TypeName))
                    {
                        _log.Debug($"Found missing type {row.TypeName}");

                        string usages;
                        // IsInUse reads through its own context. An ActionType still referenced by
                        // any action is kept and logged with the action names found.
                        var inUse = IsInUse(row, out usages, _dbFactory);
                        if (!inUse)
                        {
                            var type = row.TypeName;
                            _context.ActionTypes.Remove(row);
                            _log.Info($"Deleted ActionType {type} - Found an ActionType in the database that was not loaded into the appdomain. The type was deleted from the database because it wasn't in use by any actions. Type={type}");
                        }
                        else
                        {
                            _log.Warn($"Failed to delete ActionType {row.TypeName} - Found an ActionType in the database that was not loaded into the appdomain. The type could not be deleted from the database because it is in use by one or more actions. Type={row.TypeName}, Usages={usages}");
                        }
                    }
                }

                _context.SaveChanges();
            }
        }

        /// <summary>
        /// Syncs one action type's Parameters rows with its ActionPropertyAttribute properties.
        /// ProcessActionProperty finds or creates a row per property and records its name, then
        /// FindMissingActionParameters removes unrecorded rows unless an action still uses them.
        /// </summary>
        internal class ActionPropertyReflector : IApiService
        {
            private static readonly ILog _log = LogManager.GetLogger(typeof(ActionPropertyReflector).FullName);

            public delegate void FoundActionProperty(ActionProperty actionProperty);

            private readonly IDbFactory _dbFactory;
            /// <summary>
            /// Keyed by the resolved parameter name, which is the attribute Name or else the
            /// property name; the same value is stored in Parameter.Name.
            /// </summary>
            private Dictionary<string, PropertyInfo> _loadedProperties;
            /// <summary>
            /// Set by Reflect. ProcessActionProperty, CreateParameter and
            /// FindMissingActionParameters read its Id, so they rely on Reflect having set it
            /// first.
            /// </summary>
            private ActionType _actionTypeRow;

            public ActionPropertyReflector(IDbFactory dbFactory)
            {
                _dbFactory = dbFactory;
                _loadedProperties = new Dictionary<string, PropertyInfo>();
            }

            public void Reflect(ActionType actionTypeRow, Type type, AutofacServiceLocator autofacServiceLocator)
            {
                _log.DebugFormat("Reflect(actionType={0}) start", actionTypeRow.Name);

                _actionTypeRow = actionTypeRow;
                _loadedProperties = new Dictionary<string, PropertyInfo>();

                ReflectActionProperties(type, actionProperty => ProcessActionProperty(actionProperty, autofacServiceLocator));

                FindMissingActionParameters();
            }

            private void FindMissingActionParameters()
            {
                using (var _context = _dbFactory.CreateDbContext())
                {
                    var rows = _context.Parameters
                            .Where(p => p.ActionTypeId == _actionTypeRow.Id)
                            .ToList();

                    foreach (var row in rows)
                    {
                        // The match is case-sensitive. Renaming a property or its attribute Name
                        // without a ParameterID leaves the old row to be treated here as missing.
                        if (!_loadedProperties.ContainsKey(row.Name))
                        {
                            var type = row.Name;

                            _log.Debug("\tFound missing property " + row.Name);

                            // som ActionParameter finnes i databasen, men ikke i assemblyen som har blitt lastet
                            var parameterOnAction =
                                _context.ParametersOnActions
                                    .AsNoTracking()
                                    .FirstOrDefault(x => x.ParameterId == row.Id);
                            var actionParameterHasRows = parameterOnAction != null;
                            // One referencing ParametersOnActions row is enough to keep the
                            // parameter. The warning names only that first action, or "?" when its
                            // Action row is absent.
                            if (!actionParameterHasRows)
                            {
                                _context.Parameters.Remove(row);
                                _log.Info("\tDeleted ActionParameter '" + type + "' - Found an ActionProperty in the database that didn't exist in the reflected Action. The parameter was deleted from the database. Type=" + type);
                            }
                            else
                            {
                                var actionName =
                                    _context.Actions.AsNoTracking().FirstOrDefault(x => x.Id == parameterOnAction.ActionId)?.Name ??
                                    "?";
                                _log.Warn($"\tShould delete ActionParameter '{type}', but couldn't because it was in use by action '{actionName}' - Found an ActionProperty in the database that didn't exist in the reflected Action. The parameter was NOT deleted from the database. Type={type}");
                            }
                        }
                    }

                    _context.SaveChanges();
                }
            }

            /// <summary>
            /// Does not touch the row state, so it works with any delegate. It walks the type's
            /// public properties and passes only the first ActionPropertyAttribute found on each
            /// one.
            /// </summary>
            public void ReflectActionProperties(Type type, FoundActionProperty foundActionProperty)
            {            
                _log.DebugFormat("ReflectActionProperties(type={0}) start", type.FullName);

                var properties = type.GetProperties();
                if (properties != null)
                {
                    foreach (var property in properties)
                    {
                        _log.DebugFormat("\tProcessing property: {0}", property.Name);

                        var attributes = property.GetCustomAttributes(typeof(ActionPropertyAttribute), true);
                        if (attributes != null && attributes.Length > 0)
                        {
                            _log.DebugFormat("\tDecorated with ActionProperty, invoking delegate: {0}", property.Name);

                            foundActionProperty(new ActionProperty((ActionPropertyAttribute)attributes[0], property));
                        }
                    }
                }
            }

            private void ProcessActionProperty(ActionProperty actionProperty, AutofacServiceLocator autofacServiceLocator)
            {
                using (var _context = _dbFactory.CreateDbContext())
                {
                    _log.Debug($"\tFound action parameter: { actionProperty.Property.Name}");                   
                    // Add throws ArgumentException when two properties resolve to the same name,
                    // e.g. property Foo and another property whose attribute Name is "Foo". This
                    // aborts the run before the row is written.
                    _loadedProperties.Add(actionProperty.Attribute.Name ?? actionProperty.Property.Name, actionProperty.Property);

                    // With a ParameterID, the row is found by Guid alone, whatever its action type
                    // or name. Otherwise it is found by this action type's Id plus the resolved
                    // name.
                    Parameter parameterRow = string.IsNullOrEmpty(actionProperty.Attribute.ParameterID)
                        ? _context.Parameters.FirstOrDefault(p => p.ActionTypeId == _actionTypeRow.Id && p.Name == (actionProperty.Attribute.Name ?? actionProperty.Property.Name))
                        : _context.Parameters.FirstOrDefault(p => p.Id == new Guid(actionProperty.Attribute.ParameterID));

                    // Only missing rows are created; existing rows get only their name refreshed.
                    if (parameterRow == null)
                    {
                        parameterRow = CreateParameter(actionProperty);
                        _context.Parameters.Add(parameterRow);
                    }
                    else
                        _log.DebugFormat("Parameter already exists, skipping creation: {0}", parameterRow.Name);

                    parameterRow.Name = actionProperty.Attribute.Name ?? actionProperty.Property.Name;
                    _context.SaveChanges();

                    // register itemrepo if any
                    if (actionProperty.Attribute.ItemRepository != null)
                        autofacServiceLocator.Register(builder => builder.RegisterType(actionProperty.Attribute.ItemRepository).AsSelf().AsImplementedInterfaces());
                }
            }

            /// <summary>
            /// Id comes from ParameterID when set, otherwise from a new Guid. The row is tied to
            /// the current _actionTypeRow.
            /// </summary>
            private Parameter CreateParameter(ActionProperty actionProperty)
            {
                var row = new Parameter()
                {
                    Id = string.IsNullOrEmpty(actionProperty.Attribute.ParameterID) ? Guid.NewGuid() : new Guid(actionProperty.Attribute.ParameterID),
                    Name = actionProperty.Attribute.Name ?? actionProperty.Property.Name,
                    ActionTypeId = _actionTypeRow.Id
                };

                _log.Info($"\tCreated ActionParameter: {row.Name}");

                return row;
            }
        }
    }
}
