/*
 * Runs every resolved implementation of a hook type inside a new lifetime scope from the service
 * locator. The context is created only when at least one hook resolves, and that single context
 * object is passed to each hook in turn. A hook's exception is logged and rethrown, so later hooks
 * do not run.
 */
using System;
using Common.Logging;
using System.Collections.Generic;
using System.Linq;
using eDocument.Api.Common;

namespace eDocument.Server.Hooks
{
    public static class HookHelper
    {
        private static readonly ILog Log = LogManager.GetLogger(typeof(HookHelper).FullName);

        public static void ExecuteHooks<THookType, TContextType>(
            Func<TContextType> createContext,
            Action<THookType, TContextType> invoke,
            IScopedServiceLocator serviceLocator
        )
        {
            // Checked before opening a scope, so a null locator fails with ArgumentNullException
            // instead of a NullReferenceException.
            if (serviceLocator == null) throw new ArgumentNullException(nameof(serviceLocator));
            using (var scope = serviceLocator.BeginLifetimeScope())
            {
                var hooks = scope.Resolve<IEnumerable<THookType>>();
                if (hooks == null || hooks.Count() == 0)
                {
                    Log.DebugFormat("No hooks for event {0}", typeof(THookType).Name);
                    return;
                }

                Log.DebugFormat("Creating context for event {0}", typeof(THookType).Name);
                var context = createContext();
                foreach (var hook in hooks)
                {
                    Log.DebugFormat("Executing hook for event {0}: {1}: ", typeof(THookType).Name, hook.GetType().Name);

                    try
                    {
                        invoke(hook, context);
                    }
                    catch (Exception e)
                    {
                        Log.Error($"Hook {hook.GetType().FullName} raised exception for event {typeof(THookType).Name}: {e.Message}", e);
                        // A bare throw keeps the original stack trace for the caller.
                        throw;
                    }
                }
            }
        }
    }
}
