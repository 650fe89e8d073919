/*
 * Bundles what one prefill run needs: consumers, subscription, user, culture, request and
 * resolver, plus values that ExecutionPlanner reads to skip prefills. ExecutionRunner sets
 * ExecutionMode before planning. GetOrAdd caches objects built on demand under a string key for
 * the life of one context, and DetectCircularExecution rejects a prefill that lists a field as
 * both input and output.
 */
using eDocument.Controls;
using eDocument.Controls.Enhetsregisteret;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Web;

namespace eDocument.Core.PrefillExecution
{
    public interface IExecutionContext
    {
        Core.Actions.IConsumer Consumer { get; set; }
        IEnhetsregisteretConsumer EnhetsregisteretConsumer { get; set; }
        IPrefillSourceCredentials DsfConsumer { get; set; }
        ISubscription Subscription { get; set; }
        Dictionary<string, string> Cities { get; set; }
        /// <summary>
        /// ExecutionPlanner skips a prefill that has a RequiredSecurityLevel when this value is
        /// null or lower; for example, required 3 with 2 set is skipped.
        /// </summary>
        int? SecurityLevel { get; set; }
        Actions.IResolver DependencyContainer { get; set; }
        CultureInfo UiCulture { get; set; }
        IUser User { get; set; }
        HttpRequest HttpRequest { get; set; }
        /// <summary>
        /// The run the prefills take part in; handed on to each prefill's context.
        /// </summary>
        ExecutionMode ExecutionMode { get; set; }

        /// <summary>
        /// When null, no license filtering happens; when set, a prefill for which it returns false
        /// is left out of the plan.
        /// </summary>
        Func<IExecutable, bool> HasLicense { get; set; }
        T GetOrAdd<T>(string key, Func<T> func) where T : class;
    }

    public class ExecutionContext : IExecutionContext
    {
        private readonly ConcurrentDictionary<string, object> _data = new ConcurrentDictionary<string, object>();     // <key, data>

        public Core.Actions.IConsumer Consumer { get; set; }
        public IEnhetsregisteretConsumer EnhetsregisteretConsumer { get; set; }
        public IPrefillSourceCredentials DsfConsumer { get; set; }
        public ISubscription Subscription { get; set; }
        public Dictionary<string, string> Cities { get; set; }
        public int? SecurityLevel { get; set; }
        public Actions.IResolver DependencyContainer { get; set; }
        public CultureInfo UiCulture { get; set; }
        public IUser User { get; set; }
        public HttpRequest HttpRequest { get; set; }
        public ExecutionMode ExecutionMode { get; set; }

        public Func<IExecutable, bool> HasLicense { get; set; }

        public T GetOrAdd<T>(string key, Func<T> func) where T : class
        {
            T retval;

            // The key is interned, so every call with the same key, in any ExecutionContext in the
            // process, locks the same string object; the dictionary itself stores the unprefixed
            // key.
            var lkey = string.Intern("__priroro_exe_context_" + key);

            // ConcurrentDictionary.GetOrAdd can run its factory more than once under contention;
            // holding the lock makes func run at most once per key in this context.
            lock (lkey)
            {
                Func<string, object> wrappedFunc = (x) =>
                {
                    var data = func();
                    return data;
                };

                // If the key was first filled with another type, the as-cast gives null rather
                // than throwing; a null from func is stored and not computed again.
                retval = this._data.GetOrAdd(key, wrappedFunc) as T;
            }

            return retval;
        }

        public static void DetectCircularExecution(IExecutable prefill)
        {
            var f = prefill as Field;

            if (prefill.Input == null
                || prefill.Output == null)
                return;
            
            // Catches only direct overlap: Input {A, B} with Output {B} throws naming B. For a
            // prefill that is not a Field, the prefill parts of the message come out empty.
            foreach (var input in prefill.Input)
            {
                if (prefill.Output.Contains(input))
                    throw new Exception($"Prefill '{f?.Caption}' (id '{f?.Id}') on page '{f?.Parent?.Name}' has field '{input.Caption}' as both its input AND output.");
            }
        }
    }
}
