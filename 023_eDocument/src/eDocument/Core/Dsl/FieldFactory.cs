/*
 * Builds form field objects from type names written in the DSL. At construction it scans every
 * loaded assembly for Field subclasses that carry DslAttribute. It records each alias declared on
 * the attribute, plus any comma-separated localized aliases from the resource entry named after
 * the class, as a map from alias to class name. Create then resolves an alias, or takes the name
 * as given, and instantiates that class from the eDocument.Controls namespace of the
 * eDocument.Core assembly. ProcessFactory reuses the static assembly scanner.
 */
using Common.Logging;
using eDocument.Controls;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;

namespace eDocument.Core.Dsl
{
    public class FieldFactory : IFieldFactory
    {
        private static readonly ILog Log = LogManager.GetLogger(typeof(FieldFactory).FullName);
        /// <summary>
        /// Maps a trimmed alias to the simple class name of a field type; it is filled only while
        /// the constructor runs.
        /// </summary>
        private readonly Dictionary<string, string> _aliases;
        public FieldFactory() : this(CultureInfo.InvariantCulture)
        { }

        /// <summary>
        /// The culture picks which localized alias resource is read; the parameterless constructor
        /// uses the invariant culture.
        /// </summary>
        public FieldFactory(CultureInfo culture)
        {
            _aliases = new Dictionary<string, string>();
            InitializeAliases(culture);
        }

        private void InitializeAliases(CultureInfo culture)
        {
            SearchForTypeWithAttribute<DslAttribute>((field, attribute) =>
            {
                // Types with DslAttribute that are not Field subclasses are ignored here;
                // ProcessFactory handles actions and items.
                if (!typeof(Field).IsAssignableFrom(field))
                    return;
                Log.DebugFormat("Adding aliases for field {0}:", field.Name);
                foreach (var alias in attribute.Aliases)
                {
                    // A duplicate alias throws, and the scanner catches and logs that exception,
                    // which ends the scan of the rest of that assembly.
                    if (_aliases.ContainsKey(alias))
                        throw new ApplicationException(
                            $"Cannot add alias {alias} for field {field.Name}. Alias already taken by field {_aliases[alias]}");
                    _aliases[alias.Trim()] = field.Name;
                    Log.DebugFormat("\t{0}", alias);
                }

                // The resource key is the class name followed by _Alias; a missing or empty entry
                // adds no further aliases.
                var localizedAliases = Resources.Messages.ResourceManager.GetString($"{field.Name}_Alias", culture);
                if (string.IsNullOrEmpty(localizedAliases))
                    return;
                // For example, a value of a, b,,c gives three entries: the empty piece is dropped,
                // and " b" is stored as b because each alias is trimmed when it is added.
                var moreAliases = localizedAliases.Split(new[] {","}, StringSplitOptions.RemoveEmptyEntries);
                foreach (var alias in moreAliases)
                {
                    if (_aliases.ContainsKey(alias))
                        throw new ApplicationException(
                            $"Cannot add alias {alias} for field {field.Name}. Alias already taken by field {_aliases[alias]}");
                    _aliases[alias.Trim()] = field.Name;
                    Log.DebugFormat("\t{0}", alias);
                }
            });
        }

        public virtual Field Create(string type)
        {
            // A name that is not a registered alias is used unchanged as the class name, so
            // callers may pass either form.
            if (_aliases.ContainsKey(type))
            {
                var alias = type;
                type = _aliases[alias];
                Log.DebugFormat("Resolved actual type for alias {0}: {1}", alias, type);
            }

            // The type is loaded by assembly name and full type name, so the class must live in
            // eDocument.Core under eDocument.Controls; for example, a name X becomes
            // eDocument.Controls.X. The call returns an ObjectHandle, which must be unwrapped
            // before it can be used.
            var obj = Activator.CreateInstance("eDocument.Core", $"eDocument.Controls.{type}");
            if (obj == null)
                throw new ArgumentException("failed to get handle for type " + type, nameof(type));
            Log.DebugFormat("Got handle");
            var result = obj.Unwrap();
            var field = result as Field;
            Log.DebugFormat("Unwrapped field");
            if (field == null)
                throw new ArgumentException("failed to convert object to field " + result.GetType().FullName, nameof(type));
            return field;
        }

        /// <summary>
        /// Creates a field of the given type with its parameterless constructor.
        /// </summary>
        public virtual Field Create(Type type)
        {
            if (type == null) throw new ArgumentNullException(nameof(type));
            // The type needs a public parameterless constructor; a type that is not a Field makes
            // the cast yield null, which leads to an ArgumentException.
            var field = Activator.CreateInstance(type) as Field;
            if (field == null)
                throw new ArgumentException("failed to convert object to field " + type.FullName, nameof(type));
            return field;
        }

        /// <summary>
        /// This callback receives each matching type and the first matching attribute found on it.
        /// </summary>
        internal delegate void FoundType<in T>(Type field, T attribute) where T : class;

        /// <summary>
        /// The scan covers only the assemblies loaded in the current app domain at the moment of
        /// the call. Attributes are read with inherit set to false, so a subclass of an attributed
        /// type is not matched through its base class.
        /// </summary>
        internal static void SearchForTypeWithAttribute<T>(FoundType<T> foundType) where T : class
        {
            try
            {
                var assemblies = AppDomain.CurrentDomain.GetAssemblies();
                foreach (var assembly in assemblies)
                {
                    // An exception from GetTypes or from the callback is logged and ends the scan
                    // of this assembly only; the remaining assemblies are still scanned.
                    try
                    {
                        var types = assembly.GetTypes();
                        foreach (var type in types)
                        {
                            var att = type.GetCustomAttributes(typeof(T), false);
                            if (att != null && att.Length > 0)
                                foundType(type, (T) att[0]);
                        }
                    }
                    catch (Exception ex)
                    {
                        Log.Error($"Failed to GetTypes() from assembly {assembly.FullName}", ex);
                    }
                }
            }
            catch (ReflectionTypeLoadException ex)
            {
                foreach (var loaderException in ex.LoaderExceptions)
                {
                    Log.Error(loaderException.Message, loaderException);
                }
            }
            
        }
    }
}
