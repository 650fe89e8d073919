/*
 * Redirects reads and writes of marked properties into the current property layer. OnEntry does
 * the work. When PropertyLayerManager names a current layer, a getter returns the value that the
 * target's storage holds for that layer, and a setter stores the value there instead of in the
 * real field. Get and Set let accessors run this directly: Run finds the aspect and accessor by
 * reflection, caches them, and calls OnEntry. With no manager, no current layer, or Skip set, the
 * real accessor runs unchanged.
 */
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading;
using Brevity;
using Common.Logging;
using PostSharp.Aspects;
using PostSharp.Extensibility;

namespace eDocument.Core.PropertyLayer
{
    [Serializable]
    [MulticastAttributeUsage(PersistMetaData = true)]
    public class PropertyLayerAttribute : OnMethodBoundaryAspect
    {
        private readonly string _propertyName;
        /// <summary>
        /// Set this to true to bypass layering for the current async flow. Child tasks start with
        /// the value their parent flow had.
        /// </summary>
        public static AsyncLocal<bool> Skip = new AsyncLocal<bool>();

        private static readonly ILog Log = LogManager.GetLogger(typeof(PropertyLayerAttribute).FullName);

        /// <summary>
        /// Shared by every thread, and supplies CurrentLayer and CheckLayerOnly.
        /// </summary>
        public static IPropertyLayerManager PropertyLayerManager { get; set; }
        /// <summary>
        /// Lets the missing-manager warning be logged once instead of on every access.
        /// </summary>
        private static bool _hasLoggedMissingPropertyLayerManager = false;

        /// <summary>
        /// propertyName overrides the storage key. When it is null, the accessor name without its
        /// get_ or set_ prefix is used.
        /// </summary>
        public PropertyLayerAttribute(string propertyName = null)
        {
            _propertyName = propertyName;
        }

        /// <summary>
        /// The form other versions of the aspect were applied in (PropertyLayer(true),
        /// PropertyLayer(typeof(...))): the property is layered under its own name.
        /// </summary>
        public PropertyLayerAttribute(object option)
        {
        }

        /// <summary>
        /// The key holds the runtime type, the property name, and true for a getter. The value
        /// holds the aspect instance to run and the accessor it runs for.
        /// </summary>
        private static readonly ConcurrentDictionary<Tuple<Type, string, bool>, Tuple<PropertyLayerAttribute, MethodInfo>> Accessors =
            new ConcurrentDictionary<Tuple<Type, string, bool>, Tuple<PropertyLayerAttribute, MethodInfo>>();

        /// <summary>
        /// Runs the aspect where PostSharp wove it into a property getter: returns the layered
        /// value when the current layer holds one, else the value the getter found.
        /// </summary>
        public static T Get<T>(object instance, T value, [CallerMemberName] string property = null)
        {
            var args = Run(instance, property, true, null);
            // The cast throws InvalidCastException when the layered object is not a T.
            return args != null && args.FlowBehavior == FlowBehavior.Return ? (T)args.ReturnValue : value;
        }

        /// <summary>
        /// Runs the aspect where PostSharp wove it into a property setter: true when the value went
        /// into the current layer, so the setter must not set the real value.
        /// </summary>
        public static bool Set(object instance, object value, [CallerMemberName] string property = null)
        {
            var args = Run(instance, property, false, value);
            return args != null && args.FlowBehavior == FlowBehavior.Return;
        }

        private static MethodExecutionArgs Run(object instance, string property, bool isGet, object value)
        {
            // Looks up the property by name on the runtime type, public or not; First throws when
            // none matches. The aspect is taken from the property, else its accessor, else a
            // default instance with no name override, so properties without the attribute are
            // layered too when they call Get or Set.
            var accessor = Accessors.GetOrAdd(Tuple.Create(instance.GetType(), property, isGet), key =>
            {
                var info = key.Item1.GetProperties(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                    .First(p => p.Name == key.Item2);
                var method = key.Item3 ? info.GetGetMethod(true) : info.GetSetMethod(true);
                var aspect = info.GetCustomAttributes<PropertyLayerAttribute>(true).FirstOrDefault() ?? method.GetCustomAttributes<PropertyLayerAttribute>(true).FirstOrDefault() ?? new PropertyLayerAttribute();
                return Tuple.Create(aspect, method);
            });
            // A getter receives no arguments and a setter receives the value, which OnEntry reads
            // as Arguments[0].
            var args = new MethodExecutionArgs(instance, isGet ? new Arguments() : new Arguments(value)) { Method = accessor.Item2 };
            accessor.Item1.OnEntry(args);
            return args;
        }

        /// <summary>
        /// FlowBehavior stays at Default, so the real accessor runs, when Skip is set, the manager
        /// is missing, no layer is current, the method is not an accessor, or the storage is null.
        /// </summary>
        public override void OnEntry(MethodExecutionArgs args)
        {
            if (Skip.Value)
                return;

            if (PropertyLayerManager == null)
            {
                if (!_hasLoggedMissingPropertyLayerManager)
                {
                    Log.Warn("PropertyLayerManager is null. Needs a reference to a PropertyLayerManager to resolve current layer.");
                    _hasLoggedMissingPropertyLayerManager = true;
                }
            }
            else if (String.IsNullOrEmpty(PropertyLayerManager.CurrentLayer))
            {
                args.FlowBehavior = FlowBehavior.Default;
             }
            else if (!args.Method.IsSpecialName)
            {
                args.FlowBehavior = FlowBehavior.Default;
            }
            else
            {
                // The name prefix decides the direction; for example, get_Visible gives isGet with
                // property Visible. Special names with neither prefix fall through with no change.
                bool isGet = args.Method.Name.StartsWith("get_");
                bool isSet = args.Method.Name.StartsWith("set_");

                string property;
                if (!String.IsNullOrEmpty(_propertyName))
                    property = _propertyName;
                else
                    property = args.Method.Name.Substring(4);

                var targetAsPropertyLayerTarget = args.Instance as IPropertyLayerTarget;
                if (targetAsPropertyLayerTarget == null)
                {
                    // Once a layer is active, a marked property on a type that does not implement
                    // IPropertyLayerTarget throws on every access.
                    throw new Exception(
                        "{0} must implement {1}".FormatWith(
                            args.Instance.GetType().Name,
                            typeof(IPropertyLayerTarget).Name));
                }

                var storage = targetAsPropertyLayerTarget.GetPropertyLayerStorage();
                if (storage == null)
                {
                    // Logged on every access, unlike the one-time missing-manager warning.
                    Log.WarnFormat(
                        "{0}.GetPropertyLayerStorage() returned null.",
                        args.Instance.GetType().Name);

                    args.FlowBehavior = FlowBehavior.Default;
                 }
                else if (isGet)
                {
                    var layerValue = storage.GetLayerProperty(
                        PropertyLayerManager.CurrentLayer,
                        args.Instance,
                        property);

                    // A stored null counts as no layer value. Without CheckLayerOnly, the real
                    // getter then supplies the value. With it, reference types read as null, and
                    // value types fall back to the real getter because null cannot stand for them.
                    if (layerValue != null)
                    {
                        args.ReturnValue = layerValue;
                        args.FlowBehavior = FlowBehavior.Return;
                    }
                    else if (PropertyLayerManager.CheckLayerOnly)
                    {
                        var mi = args.Method as MethodInfo;
                        if (mi != null && mi.ReturnType.IsValueType)
                        {
                            args.FlowBehavior = FlowBehavior.Default;
                        }
                        else
                        {
                            args.ReturnValue = null;
                            args.FlowBehavior = FlowBehavior.Return;
                        }
                    }
                }
                else if (isSet)
                {
                    var value = args.Arguments[0];

                    // Reads through the getter, so the comparison is against the layered value
                    // when one exists. The != compares object references, so only the very same
                    // instance as the current value skips the write. Either way the real setter is
                    // bypassed, and Set returns true.
                    var currentPropertyValue = args.Instance.GetType().GetProperty(property).GetValue(args.Instance, null);
                    if (currentPropertyValue != value)
                        storage.SetLayerProperty(
                            PropertyLayerManager.CurrentLayer,
                            args.Instance,
                            property,
                            value);

                    // Skip setting real value
                    args.FlowBehavior = FlowBehavior.Return;
                }
            }
        }
    }
}
