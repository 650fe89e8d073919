/*
 * Stores a list of deferred actions and invokes each one, in list order, when Run is called.
 */
using System;
using System.Collections.Generic;
using eDocument.Model;

namespace eDocument.Api.Core.Handlers.Processing;

internal class ReflectResult
{
    private readonly List<Action<IDbFactory, AutofacServiceLocator>> _actions;

    internal ReflectResult(List<Action<IDbFactory, AutofacServiceLocator>> actions)
    {
        _actions = actions;
    }

    public void Run(AutofacServiceLocator autofacServiceLocator, IDbFactory dbFactory)
    {
        foreach(var item in _actions)
        {
            // Run takes the locator first, but each action receives the factory first, matching
            // the delegate's parameter order.
            item.Invoke(dbFactory, autofacServiceLocator);
        }
    }
}
