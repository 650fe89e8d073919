/*
 * Wraps an Autofac container that is built lazily from a list of recorded registration actions.
 * Register appends an action, marks the locator dirty and drops the current scope. The next
 * Resolve, BeginLifetimeScope or RootScope call goes through EnsureScope, which rebuilds the
 * container if needed and opens a fresh scope on it. Locators returned by BeginLifetimeScope wrap
 * only a nested scope.
 */
using Autofac;
using Common.Logging;
using eDocument.Api.Common;
using System;
using System.Collections.Generic;

#nullable enable
namespace eDocument.Api.Core
{
  public class AutofacServiceLocator : IScopedServiceLocator, IDisposable, IServiceLocator
  {
    private static readonly ILog Log = LogManager.GetLogger<AutofacServiceLocator>();
    private ILifetimeScope? _container;
    private ILifetimeScope? _scope;
    private readonly List<Action<ContainerBuilder>> _registrations;
    private bool _isDirty;

    public AutofacServiceLocator() => this._registrations = new List<Action<ContainerBuilder>>();

    /// <summary>
    /// Used for child locators. Because the nested scope is already set, EnsureScope returns at
    /// once and resolution goes through that scope.
    /// </summary>
    private AutofacServiceLocator(ILifetimeScope scope) => this._scope = scope;

    public T Resolve<T>() where T : class
    {
      this.EnsureScope();
      // ResolveOptional returns null instead of throwing when T is not registered.
      return this._scope.ResolveOptional<T>();
    }

    private void EnsureScope()
    {
      if (this._scope != null)
        return;
      this.BuildContainer();
      this._scope = this._container.BeginLifetimeScope();
    }

    public IScopedServiceLocator BeginLifetimeScope()
    {
      this.EnsureScope();
      return new AutofacServiceLocator(this._scope.BeginLifetimeScope());
    }

    public List<Action<ContainerBuilder>> Registrations => this._registrations;

    public ILifetimeScope RootScope
    {
      get
      {
        this.EnsureScope();
        return this._container;
      }
    }

    public object Resolve(Type type)
    {
      this.EnsureScope();
      return this._scope.ResolveOptional(type);
    }

    public void Dispose()
    {
      this._scope?.Dispose();
      this._scope = null;
      if (this._container == null)
        return;
      AutofacServiceLocator.Log.Debug("Disposed of container.");
      this._container.Dispose();
      this._container = null;
    }

    public ILifetimeScope BuildContainer()
    {
      // Every recorded action is replayed into a new builder, so a rebuild holds all earlier
      // registrations plus the new ones. Clearing _scope makes EnsureScope open a scope on the new
      // container.
      if (this._container == null || this._isDirty)
      {
        this._scope = null;
        ContainerBuilder containerBuilder = new ContainerBuilder();
        this.RunRegistrations(containerBuilder);
        this._container = containerBuilder.Build();
        this._isDirty = false;
      }
      return this._container;
    }

    public void RunRegistrations(ContainerBuilder containerBuilder)
    {
      foreach (Action<ContainerBuilder> registration in this._registrations)
        registration(containerBuilder);
    }

    public void SetContainer(ILifetimeScope container) => this._container = container;

    public void Register(Action<ContainerBuilder> action)
    {
      if (action == null)
        throw new ArgumentNullException(nameof (action));
      this._registrations.Add(action);
      this._isDirty = true;
      // Dropping the scope forces the next resolve to rebuild first, so the new registration
      // becomes visible.
      this._scope = null;
    }
  }
}
