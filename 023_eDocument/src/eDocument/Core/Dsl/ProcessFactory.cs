/*
 * Creates action and response-item objects from DSL aliases, and maps DSL property aliases to the
 * real property names of actions. The constructor uses FieldFactory's assembly scan to find types
 * with DslAttribute. IAction types fill the action map, and their attributed properties fill a
 * per-type property map. Other IResponseItem types fill the item map. GetAction and GetItem look
 * up an alias and create a new instance of the stored type on each call, while GetPropertyAlias
 * translates property names for a given action type.
 */
using Common.Logging;
using eDocument.Core.Actions;
using System;
using System.Collections.Generic;

namespace eDocument.Core.Dsl
{
    public class ProcessFactory
    {
        private static readonly ILog Log = LogManager.GetLogger(typeof(ProcessFactory).FullName);
        private readonly Dictionary<string, Type> _actionAliases;
        private readonly Dictionary<string, Type> _itemAliases;
        /// <summary>
        /// For each action type, maps a property's DslAttribute.Alias to the name of that property.
        /// </summary>
        private readonly Dictionary<Type, Dictionary<string, string>> _propertyAliases;
        public virtual string GetPropertyAlias(Type actionType, string name)
        {
            // An unknown type or name passes through unchanged, so callers can use either the
            // alias or the real property name.
            if (!_propertyAliases.ContainsKey(actionType))
                return name;
            return _propertyAliases[actionType].ContainsKey(name) ? _propertyAliases[actionType][name] : name;
        }

        public ProcessFactory()
        {
            _actionAliases = new Dictionary<string, Type>();
            _itemAliases = new Dictionary<string, Type>();
            _propertyAliases = new Dictionary<Type, Dictionary<string, string>>();
            InitActionAliases();
        }

        private void InitActionAliases()
        {
            FieldFactory.SearchForTypeWithAttribute<DslAttribute>((type, attribute) =>
            {
                // A type that implements both IAction and IResponseItem is registered only as an
                // action, because of the else-if.
                if (typeof(IAction).IsAssignableFrom(type))
                { 
                    Log.DebugFormat("Adding aliases for action {0}:", type.Name);
                    foreach (var alias in attribute.Aliases)
                    {
                        // As in FieldFactory, a duplicate alias throws, and the scanner logs the
                        // exception and stops scanning that assembly.
                        if (_actionAliases.ContainsKey(alias))
                            throw new ApplicationException(
                                $"Cannot add alias {alias} for action {type.Name}. Alias already taken by action {_actionAliases[alias]}");
                        _actionAliases[alias.Trim()] = type;
                        Log.DebugFormat("\t{0}", alias);
                    }

                    var properties = type.GetProperties();
                    foreach (var prop in properties)
                    {
                        // Only public properties are checked; a later property with the same alias
                        // overwrites the earlier entry without raising an error.
                        var custom = prop.GetCustomAttributes(typeof(DslAttribute), false);
                        if (custom == null || custom.Length == 0)
                            continue;
                        var attr = (DslAttribute) custom[0];
                        if (!_propertyAliases.ContainsKey(type))
                            _propertyAliases[type] = new Dictionary<string, string>();
                        _propertyAliases[type][attr.Alias] = prop.Name;
                        Log.DebugFormat("\t\t{0}={1}", prop.Name, attr.Alias);
                    }
                }
                else if (typeof(IResponseItem).IsAssignableFrom(type))
                {
                    Log.DebugFormat("Adding aliases for item {0}:", type.Name);
                    foreach (var alias in attribute.Aliases)
                    {
                        if (_itemAliases.ContainsKey(alias))
                            throw new ApplicationException(
                                $"Cannot add alias {alias} for item {type.Name}. Alias already taken by item {_itemAliases[alias]}");
                        _itemAliases[alias.Trim()] = type;
                        Log.DebugFormat("\t{0}", alias);
                    }
                }
            });
        }

        public virtual IAction GetAction(string type)
        {
            // Unlike FieldFactory.Create, there is no fallback to a class name here: only
            // registered aliases are accepted.
            if (!_actionAliases.ContainsKey(type))
                throw new ArgumentException("No action registered for alias " + type, nameof(type));
            // The registered type needs a public parameterless constructor for this call to
            // succeed.
            var obj = Activator.CreateInstance(_actionAliases[type]);
            if (obj == null)
                throw new ArgumentException("failed to create instance of type " + type, nameof(type));
            var action = obj as IAction;
            if (action == null)
                throw new ArgumentException("failed to convert object to action " + obj.GetType().FullName, nameof(type));
            return action;
        }

        public virtual IResponseItem GetItem(string type)
        {
            if (!_itemAliases.ContainsKey(type))
                throw new ArgumentException("No item registered for alias " + type, nameof(type));
            // Each call returns a new item instance; no instance is cached or reused.
            var obj = Activator.CreateInstance(_itemAliases[type]);
            if (obj == null)
                throw new ArgumentException("failed to create instance of type " + type, nameof(type));
            var action = obj as IResponseItem;
            if (action == null)
                throw new ArgumentException("failed to convert object to item " + obj.GetType().FullName, nameof(type));
            return action;
        }
    }
}
