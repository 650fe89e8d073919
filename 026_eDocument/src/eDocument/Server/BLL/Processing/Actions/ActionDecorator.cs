/*
 * Wraps one IAction instance together with the ActionAttribute found on its class and the
 * per-instance settings (id, name, sequence, accepted response item types, next action) that a
 * process assigns to it. The constructor rejects a null action and any class without exactly one
 * ActionAttribute, so every decorator carries a non-null attribute. Execute puts that attribute
 * and the action id on the context, runs the action, and clears both again whatever happens.
 * Actions implementing IActionAsync are started with no SynchronizationContext. When they are
 * typed as IActionAsync<T>, they run through an ActionAsyncWrapper<T> built by reflection; all
 * other actions go through IAction.Execute.
 */
using System;
using System.Reflection;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using eDocument.Core.Actions;
using eDocument.Model;
using eDocument.Server.BLL.Processing.ResponseItems;
using System.Text;

namespace eDocument.Server.BLL.Processing.Actions
{
	public class ActionDecorator : IActionDecorator
	{
		private readonly IAction action;

		private readonly ActionAttribute actionAttribute;

		/// Reflected action attribute definition
		public ActionAttribute ActionAttribute
		{
			get { return actionAttribute; }
		}

		/// Action implementation
		public IAction Action
		{
			get { return action; }
		}

		/// <summary>
		/// Builds a one-line description for logs from the configured Name and the action's full
		/// runtime type name, or "action=null" when no action is held; e.g. Name "Ftp" gives "
		/// Name='Ftp' action.Type='&lt;full type name&gt;' ".
		/// </summary>
		public string GetLoggableInfo()
		{
			StringBuilder sb = new StringBuilder();
			sb.Append($" Name='{this.Name}' ");
			if (this.action == null)
			{
				sb.Append("action=null ");
			}
			else
			{
				sb.Append($"action.Type='{this.action.GetType().FullName}' ");
			}
			return sb.ToString();
		}

		#region Action Instance Properties

		/// ActionId, required
		public Guid ActionID { get; set; }

		/// Name
		public string Name { get; set; }

		/// ResponseItemTypes that the action can process
		public List<global::eDocument.Model.ResponseItemType> ResponseItemTypes { get; set; }

		/// Sequence
		public int Sequence { get; set; }

		/// NextAction
		public IActionDecorator NextAction { get; set; }

		/// Id of the actionType in the db. Required if we want to create options for new actionParameter-records
		public Guid ActionTypeID { get; set; }
		#endregion

		#region Constructor
		/// <summary>Construct a new Action Definition based on the reflected action attribute
		/// </summary>
		public ActionDecorator(IAction action)
		{
			if (action == null) throw new ArgumentNullException("action");

			this.action = action;

			ResponseItemTypes = new List<global::eDocument.Model.ResponseItemType>();

			// The attribute is looked up with inherit set to true, so one declared on a base class
			// counts; any count other than one leaves actionAttribute null and leads to the
			// ArgumentException below.
			var atts = action.GetType().GetCustomAttributes(typeof(ActionAttribute), true);
			if (atts != null && atts.Length == 1)
			{
				actionAttribute = atts[0] as ActionAttribute;
			}

			if (actionAttribute == null)
				throw new ArgumentException("The action must be decorated with the Core.Actions.ActionAttribute.", "action");
		} // EndCtor
		#endregion

		public override string ToString()
		{
			return string.Format("Name={0}, ActionID={1}, Sequence={2}", Name, ActionID, Sequence);
		}
		#region Execution

		/// <summary>
		/// Clears the current SynchronizationContext for its lifetime and restores the saved one on
		/// Dispose, on whichever thread calls Dispose, so it is disposed synchronously inside the
		/// same using block that created it.
		/// </summary>
		private class SyncContext : IDisposable
		{
			private readonly SynchronizationContext _currentSyncContext;

			public SyncContext()
			{
				_currentSyncContext = SynchronizationContext.Current;
				SynchronizationContext.SetSynchronizationContext(null);
			}

			public void Dispose()
			{
				SynchronizationContext.SetSynchronizationContext(_currentSyncContext);
			}
		}

		private static IDisposable CreateSynchronizationContext()
		{
			return new SyncContext();
		}

		/// <summary>
		/// Same base-chain walk as ResponseItemTypeResolver.GetResponseItemContainedType, then IActionAsync&lt;T&gt;.
		/// </summary>
		private static Type GetGenericType(Type actionType)
		{
			// Lookup order is the type's own first generic argument, then the first generic base
			// class below object, and only then an implemented IActionAsync<T>; e.g. a non-generic
			// class deriving straight from object and implementing IActionAsync<byte[]> resolves
			// to byte[].
			if (actionType.IsGenericType)
				return actionType.GetGenericArguments()[0];

			for (var baseType = actionType.BaseType; baseType != null && baseType != typeof(object); baseType = baseType.BaseType)
				if (baseType.IsGenericType)
					return baseType.GetGenericArguments()[0];

			foreach (var actionInterface in actionType.GetInterfaces())
				if (actionInterface.IsGenericType && actionInterface.GetGenericTypeDefinition() == typeof(IActionAsync<>))
					return actionInterface.GetGenericArguments()[0];

			throw new Exception("Failed to resolve generic argument type.");
		}
		public virtual async Task<Result> Execute(IActionContext context)
		{
			try
			{
				// The action sees these two values only while it runs; the outer finally resets
				// both to null even when the action throws.
				context.ActionAttribute = actionAttribute;
				context.CurrentActionId = ActionID.ToString();

				// Tell our target whatever they need to know before execution happens -- in particular, treat unhandled exceptions as Aborts.
				try
				{
					IActionAsync asyncAction = action as IActionAsync;
					if (asyncAction != null)
					{                                              // Hack to make syncronous calls when running asynchronous IActions since we don't want
						Task<Result> pending;
						// Only the synchronous start of ExecuteAsync runs inside this block, so
						// awaits the action reaches there see no SynchronizationContext and their
						// continuations are not posted back to the caller's context; the caller's
						// context is restored before the task is awaited below.
						using (CreateSynchronizationContext())         // to give this responsibility to Action Authors.
						{
							if (ResponseItemTypeResolver.IsAssignableToGenericType(asyncAction.GetType(), typeof(IActionAsync<>)))
							{
								var genericArgument = GetGenericType(asyncAction.GetType());
								var asyncWrapperOpenGenericType = typeof(ActionAsyncWrapper<>);
								var asyncWrapperClosedGenericType = asyncWrapperOpenGenericType.MakeGenericType(genericArgument);
								// ActionAsyncWrapper<T> is closed over the item type found by
								// GetGenericType and constructed with the action as its argument;
								// the wrapper, not the action itself, is then executed.
								var wrapperObject = (IActionAsync)Activator.CreateInstance(asyncWrapperClosedGenericType, asyncAction);
								pending = wrapperObject.ExecuteAsync(context);
							}
							else
							{
								pending = asyncAction.ExecuteAsync(context);
							}
						}
						var result = await pending.ConfigureAwait(false);
						return result;
					}
					else
					{
						var result = await Action.Execute(context).ConfigureAwait(false);
						return result;
					}
				}
				finally
				{
					// Runs after the awaited result arrives or an exception leaves the action, so
					// an IDisposable action is disposed at the end of every Execute call,
					// successful or not.
					IDisposable disposable = action as IDisposable;
					if (disposable != null) disposable.Dispose();
				}
			}
			finally
			{
				context.ActionAttribute = null;
				context.CurrentActionId = null;
			}

		}

		#endregion
	} // EndDecorator
}
