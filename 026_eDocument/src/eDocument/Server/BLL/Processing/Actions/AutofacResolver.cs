/*
 * Forwards each generic Resolve call straight to the wrapped container, so code that only knows
 * IResolver can obtain services from it.
 */
using eDocument.Core.Actions;
using eDocument.Api.Common;

namespace eDocument.Server.BLL.Processing.Actions
{
	/// <summary> Adapts IScopedServiceLocator to IResolver </summary>
	public class AutofacResolver : IResolver
	{
		private readonly IScopedServiceLocator _container;

		public AutofacResolver(IScopedServiceLocator container)
		{
			_container = container;
		}

		#region IResolver Members

		public T Resolve<T>() where T : class
		{
			return _container.Resolve<T>();
		}

		#endregion
	}
}
