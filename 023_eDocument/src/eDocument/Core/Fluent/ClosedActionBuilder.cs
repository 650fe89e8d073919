/*
 * Limits the items the current action may receive to the types that action declares, then returns
 * a plain ProcessBuilder for the next step. Each item is checked against the declared type list
 * and registered in the shared Context under the first type it fits. The actions list and the
 * context are passed on unchanged.
 */
using eDocument.Core.Actions;
using System;
using System.Collections.Generic;

namespace eDocument.Core.Fluent
{
    /// <summary>
    /// A builder that only lets you specify Things that the previously specified action needs.
    /// </summary>
    public class ClosedActionBuilder : ProcessBuilder
    {
        internal ClosedActionBuilder(List<IAction> actions, ActionContext context) : base(actions, context) { }

        /// <summary>
        /// Specifies the items that the recently specified action should retrieve.
        /// </summary>
        /// <returns>A new ProcessBuilder.</returns>
        public ProcessBuilder Items(params IResponseItem[] items)
        {
            // An empty array is rejected as well as null, so every call registers at least one
            // item.
            if (items == null)
                throw new ArgumentNullException(nameof(items));
            else if (items.Length == 0)
                throw new ArgumentException(nameof(items));

            List<Type> declaredTypes = Process.GetDeclaredTypes(CurrentAction);
            if (declaredTypes == null)
                throw new InvalidOperationException($"Cannot register items for action {CurrentAction.GetType().FullName}. The action hasn't declared any items in its ActionAttribute.");

            foreach (IResponseItem item in items)
            {
                bool valid = false;
                foreach (Type declaredType in declaredTypes)
                {
                    // The first match wins: an item that fits two declared types, such as a base
                    // type and a type derived from it, is registered only under the one listed
                    // earlier.
                    if (declaredType.IsAssignableFrom(item.GetType()))
                    {
                        Context.RegisterItem(CurrentAction, declaredType, item);
                        valid = true;
                        break;
                    }
                }
                // Items before the rejected one have already been registered in Context when this
                // throws.
                if (valid == false)
                    throw new ArgumentException($"Cannot register item {item.GetType().FullName} for action {CurrentAction.GetType().FullName}. You can only register items of types that the action has declared in its ActionAttribute, which are the following types: {String.Join(", ", declaredTypes.ConvertAll((input) => input.ToString()))}");
            }

            return new ProcessBuilder(Actions, Context);
        }
    }
}
