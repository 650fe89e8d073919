/*
 * Declares the context contract: consumers, a subscription, a city dictionary, the user, the UI
 * culture and an Autofac container, with a settable security level and container.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Autofac;
using eDocument.Core;
using eDocument.Core.Actions;
using eDocument.Controls.Enhetsregisteret;

namespace eDocument.Controls
{
	public interface IExecutionContext
	{
		IConsumer Consumer { get; }
		IEnhetsregisteretConsumer EnhetsregisteretConsumer { get; }

		IPrefillSourceCredentials DsfConsumer { get; }

		ISubscription Subscription { get; }
		Dictionary<string, string> Cities { get; }
		/// <summary>
		/// Nullable, so an implementation can leave the level unset.
		/// </summary>
		int? SecurityLevel { get; set; }
		IContainer Container { get; set; }
		CultureInfo UiCulture { get; }
		IUser User { get; }

		/// <summary>
		/// T is limited to reference types; callers pass a string key and a factory, and the
		/// implementation decides how they are used.
		/// </summary>
		T GetOrAdd<T>(string key, Func<T> func) where T : class;
	}
}
