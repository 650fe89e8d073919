using eDocument.Core.Actions;
using System;
using System.Collections.Generic;

namespace eDocument.Core.Fluent
{
    /// <summary>
    /// A builder that lets you specify items for the previously specified action, either by using type and count parameters on specific
    /// actions, or by passing in items to a generic <see cref="OpenActionBuilder{T}.Items(IResponseItem{T}[])"/> method.
    /// </summary>
    public class OpenActionBuilder<T> : ProcessBuilder where T : class
    {
        internal OpenActionBuilder(List<IAction> actions, ActionContext context) : base(actions, context) { }

        /// <summary>
        /// This hides the base AddItems so that callers can only reach it through the typed Items
        /// overloads, which constrain each type to IResponseItem&lt;T&gt; with a parameterless
        /// constructor.
        /// </summary>
        private new ProcessBuilder AddItems(params Type[] itemTypes)
        {
            // Only the item types are registered here, with the flag set to true. No instances are
            // created at this point.
            foreach (Type itemType in itemTypes)
                Context.RegisterItem(CurrentAction, itemType, true);

            return new ProcessBuilder(Actions, Context);
        }

        /// <summary>
        /// Specifies the items that the recently specified action should retrieve.
        /// </summary>
        /// <param name="items">The items needed.</param>
        /// <returns>A new ProcessBuilder.</returns>
        public ProcessBuilder Items(params IResponseItem<T>[] items)
        {
            if (items == null)
                throw new ArgumentNullException(nameof(items));
            else if (items.Length == 0)
                throw new ArgumentException(nameof(items));

            foreach (IResponseItem<T> item in items)
            {
                // The cast selects the RegisterItem overload that takes an instance. The generic
                // constraint on the parameter already ties every item to T.
                Context.RegisterItem(CurrentAction, (IResponseItem)item);
            }

            return new ProcessBuilder(Actions, Context);
        }

        /// <summary>
        /// Specifies one item for the subsequently specified action to retrieve. The <typeparamref name="TItem0"/> item will become accessible
        /// in the <see cref="IAction.Execute(Fluent.Response, AtomicAction)"/>
        /// </summary>
        public ProcessBuilder Items<TItem0>() where TItem0 : IResponseItem<T>, new()
        {
            // Each of the typed overloads forwards its type arguments in order. Passing the same
            // type twice registers it twice.
            return AddItems(typeof(TItem0));
        }

        /// <summary>
        /// Specifies two items for the subsequently specified action to retrieve. The <typeparamref name="TItem0"/> and TItem1 items will become accessible
        /// in the <see cref="IAction.Execute(Fluent.Response, AtomicAction)"/>.
        /// </summary>
        public ProcessBuilder Items<TItem0, TItem1>()
            where TItem0 : IResponseItem<T>, new()
            where TItem1 : IResponseItem<T>, new()
        {
            return AddItems(typeof(TItem0), typeof(TItem1));
        }

        /// <summary>
        /// Specifies three items for the subsequently specified action to retrieve. The <typeparamref name="TItem0"/>, TItem1, and TItem2 items will become accessible
        /// in the <see cref="IAction.Execute(Fluent.Response, AtomicAction)"/>.
        /// </summary>
        public ProcessBuilder Items<TItem0, TItem1, TItem2>()
            where TItem0 : IResponseItem<T>, new()
            where TItem1 : IResponseItem<T>, new()
            where TItem2 : IResponseItem<T>, new()
        {
            return AddItems(typeof(TItem0), typeof(TItem1), typeof(TItem2));
        }

        /// <summary>
        /// Specifies four items for the subsequently specified action to retrieve. The items passed in will become accessible in the 
        /// <see cref="IAction.Execute(Fluent.Response, AtomicAction)"/>.
        /// </summary>
        public ProcessBuilder Items<TItem0, TItem1, TItem2, TItem3>()
            where TItem0 : IResponseItem<T>, new()
            where TItem1 : IResponseItem<T>, new()
            where TItem2 : IResponseItem<T>, new()
            where TItem3 : IResponseItem<T>, new()
        {
            return AddItems(typeof(TItem0), typeof(TItem1), typeof(TItem2), typeof(TItem3));
        }

        /// <summary>
        /// Specifies five items for the subsequently specified action to retrieve. The items passed in will become accessible in the 
        /// <see cref="IAction.Execute(Fluent.Response, AtomicAction)"/>.
        /// </summary>
        public ProcessBuilder Items<TItem0, TItem1, TItem2, TItem3, TItem4>()
            where TItem0 : IResponseItem<T>, new()
            where TItem1 : IResponseItem<T>, new()
            where TItem2 : IResponseItem<T>, new()
            where TItem3 : IResponseItem<T>, new()
            where TItem4 : IResponseItem<T>, new()
        {
            return AddItems(typeof(TItem0), typeof(TItem1), typeof(TItem2), typeof(TItem3), typeof(TItem4));
        }
    }
}
