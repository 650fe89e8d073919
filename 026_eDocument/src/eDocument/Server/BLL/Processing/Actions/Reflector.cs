/*
 * Scans the assemblies that ASP.NET's BuildManager reports as referenced and calls a callback for
 * every type that carries attribute T, passing the type and its first such attribute. Failures are
 * contained at each level. An exception for one type, including one thrown by the callback, is
 * logged and the scan moves on to the next type. An assembly whose types cannot be loaded is
 * logged and skipped. A ReflectionTypeLoadException while listing the assemblies ends the scan
 * after its loader exceptions are logged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Common.Logging;
using System.Web.Compilation;

namespace eDocument.Server.BLL.Processing.Actions
{
    internal class Reflector
    {
        /// <summary>
        /// Callback that receives a matching type and the attribute instance found on it.
        /// </summary>
        public delegate void FoundType<T>(Type action, T attribute) where T : class;

        private static readonly ILog _log = LogManager.GetLogger(typeof(Reflector).FullName);

        /// <summary>
        /// Loops all referenced assemblies and calls foundType for each type with the specified attribute.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        public static void SearchForTypeWithAttribute<T>(FoundType<T> foundType) where T : class
        {
            try
            {
                IEnumerable<Assembly> assemblies
                    = BuildManager.GetReferencedAssemblies()
                        .Cast<Assembly>();
                foreach (Assembly asm in assemblies)
                {
                    try
                    {
                        _log.DebugFormat("Searching assembly {0}", asm.FullName);

                        Type[] types = asm.GetTypes();
                        foreach (Type t in types)
                        {
                            try
                            {
                                // inherit is false, so the attribute must be declared on the type
                                // itself; when there are several instances, only the first is
                                // passed on.
                                object[] atts = t.GetCustomAttributes(typeof(T), false);
                                if (atts == null || atts.Length == 0)
                                {
                                    continue;
                                }
                                foundType(t, (T)atts[0]);
                            }
                            catch (Exception ex)
                            {
                                _log.Error("Error while processing type " + t.Name + ": " + ex.Message, ex);
                            }
                        }
                    }
                    catch (ReflectionTypeLoadException ex)
                    {
                        _log.Warn(string.Format("Failed to GetTypes() from assembly {0}", asm.FullName),ex);
                        // Loader exceptions carry the individual type load failures, so each one
                        // is logged separately.
                        foreach (var exx in ex.LoaderExceptions)
                            _log.Error(exx.Message, exx);
                    }
                    catch (Exception ex)
                    {
                        _log.Warn(string.Format("Failed to GetTypes() from assembly {0}", asm.FullName),ex);
                        continue;
                    }
                }
            }
            catch (ReflectionTypeLoadException ex)
            {
                foreach (var e in ex.LoaderExceptions)
                {
                    _log.Error(e.Message, e);
                }
            }
        }
    }
}
