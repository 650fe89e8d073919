/*
 * Runs a list of type predicates over the types of each assembly and returns, for each predicate,
 * the types it accepted, together with the exceptions met along the way. Results follow the
 * predicate order: Types[i] holds the matches of check i, and a type accepted by several checks
 * appears in each of their lists. A throwing predicate is logged and recorded without stopping the
 * scan, and an assembly whose types cannot be loaded is skipped.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Common.Logging;
using eDocument.Api.Core.Handlers.Processing;

namespace eDocument.Api.Core.Handlers.Processing
{
    public class AssemblyScanner
    {
        private static readonly ILog Log = LogManager.GetLogger(typeof(AssemblyScanner).FullName);

        public ScanResult Scan(IEnumerable<Assembly> assemblies, IEnumerable<Predicate<Type>> typeChecks)
        {
            if (typeChecks == null)
                throw new ArgumentNullException(nameof(typeChecks));

            // Materialised once so each check can be indexed and the sequence is not re-enumerated
            // for every type.
            var checkArray = typeChecks as Predicate<Type>[] ?? typeChecks.ToArray();
            var results = new List<Type>[checkArray.Length];

            for (var i = 0; i < results.Length; ++i)
            {
                results[i] = new List<Type>();
            }

            var exceptions = new List<Exception>();

            foreach (var assembly in assemblies)
            {                
                try
                {                    
                    if (assembly.FullName.StartsWith("JetBrains"))
                        continue;

                    // If GetTypes throws, none of this assembly's types are checked, including
                    // those that could have loaded.
                    var types = assembly.GetTypes();
                    foreach (var type in types)
                    {
                        try
                        {
                            for (var i = 0; i < checkArray.Length; ++i)
                            {
                                try
                                {
                                    if (checkArray[i](type))
                                    {
                                        results[i].Add(type);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    Log.Error($"Error while processing typeCheck for type {type.Name}: " + ex.Message, ex);
                                    exceptions.Add(ex);
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            Log.Error($"Error while processing type {type.Name}: " + ex.Message, ex);
                            exceptions.Add(ex);
                        }
                    }
                }
                catch (ReflectionTypeLoadException ex) when (ex.LoaderExceptions.Any())
                {
                    // Every loader exception is logged, but only the first is recorded, and only
                    // for assemblies whose name starts with "eDocument". Failures in other
                    // assemblies leave no trace in the result.
                    foreach (var e in ex.LoaderExceptions)
                        Log.Error(e.Message, e);
                    if(assembly.FullName.StartsWith("eDocument"))
                        exceptions.Add(ex.LoaderExceptions.First());
                }
                catch (Exception ex) when (ex.InnerException != null)
                {
                    // Records the inner exception instead of the outer one, and this branch logs
                    // nothing.
                    if (assembly.FullName.StartsWith("eDocument"))
                        exceptions.Add(ex.InnerException);
                }
                catch (Exception ex)
                {
                    if (assembly.FullName.StartsWith("eDocument"))
                        exceptions.Add(ex);
                    Log.Error(ex.Message, ex.InnerException);
                }
            }

            return new ScanResult(results, exceptions);
        }
    }

    /// <summary>
    /// Types is the array Scan filled, indexed in the same order as the checks passed to it.
    /// </summary>
    public class ScanResult
    {
        private readonly List<Exception> _exceptions;

        public ScanResult(List<Type>[] types, List<Exception> exceptions)
        {
            Types = types;
            _exceptions = exceptions;
        }

        public List<Type>[] Types { get; }
        public IEnumerable<Exception> Exceptions => _exceptions;
    }
}
