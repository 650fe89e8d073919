/*
 * Walks the types of the given assemblies and calls back for each type that directly carries
 * attribute T, passing the first such attribute. Nothing is collected or returned. A failing
 * callback, type or assembly is logged and the search moves on.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Common.Logging;
using eDocument.Api.Core.Handlers.Processing;

namespace eDocument.Api.Core.Handlers.Processing
{
    public class Reflector
    {
        /// <summary>
        /// Callback receiving the matched type and its attribute cast to T.
        /// </summary>
        public delegate void FoundType<T>(Type action, T attribute) where T : class;

        private static readonly ILog _log = LogManager.GetLogger(typeof(Reflector).FullName);

        public static void SearchForTypeWithAttribute<T>(FoundType<T> foundType, IEnumerable<Assembly> assemblies)
            where T : class
        {
            try
            {
                foreach (var assembly in assemblies)
                {
                    try
                    {
                        _log.DebugFormat("Searching assembly {0}", assembly.FullName);

                        if (assembly.FullName.StartsWith("JetBrains"))
                            continue;

                        Type[] types = assembly.GetTypes();
                        foreach (Type type1 in types)
                        {
                            try
                            {
                                // Ignores attributes from base classes (inherit false), so a
                                // subclass of a decorated type is reported only if it carries T
                                // itself.
                                object[] customAttributes = type1.GetCustomAttributes(typeof(T), false);
                                if (customAttributes != null && customAttributes.Length > 0)
                                    foundType(type1, (T)customAttributes[0]);
                            }
                            catch (Exception ex)
                            {
                                // Also catches exceptions thrown by the callback, so one failing
                                // type does not stop the rest of the assembly.
                                _log.Error("Error while processing type " + type1.Name + ": " + ex.Message, ex);
                            }
                        }
                    }
                    catch(ReflectionTypeLoadException e)
                    {
                        _log.Warn($"Failed to GetTypes() from assembly {assembly.FullName}", e);
                        foreach (var loaderException in e.LoaderExceptions)
                            _log.Error(loaderException.Message, loaderException);
                    }
                    catch (Exception ex)
                    {
                        _log.Warn($"Failed to GetTypes() from assembly {assembly.FullName}", ex);
                    }
                }
            }
            catch (ReflectionTypeLoadException ex)
            {
                // Catches a ReflectionTypeLoadException raised while enumerating the assemblies
                // sequence itself; any other exception from there propagates.
                foreach (var e in ex.LoaderExceptions) _log.Error(e.Message, e);
            }
        }
    }
}
