/*
 * Supplies prefill execution with the consumer, register and source credentials, subscription,
 * city lookup, security level, UI culture, user and a resolver for further services. HasLicense is
 * a settable predicate over executables, and GetOrAdd takes a key and a factory for a
 * reference-type value.
 */
using System.Collections.Generic;
using System.Globalization;
using eDocument.Controls;
using eDocument.Controls.Enhetsregisteret;
using eDocument.Core.Actions;

namespace eDocument.Core.PrefillExecution
{
    public interface IExecutionContext
    {
        IConsumer Consumer { get; }
        IEnhetsregisteretConsumer EnhetsregisteretConsumer { get; }
        IPrefillSourceCredentials DsfConsumer { get; }
        eDocument.Controls.ISubscription Subscription { get; }
        Dictionary<string, string> Cities { get; }
        int? SecurityLevel { get; set; }
        IResolver DependencyContainer { get; set; }
        CultureInfo UiCulture { get; set; }
        IUser User { get; }
        System.Func<IExecutable, bool> HasLicense { get; set; }

        T GetOrAdd<T>(string key, System.Func<T> func) where T : class;
    }
}
