/*
 * Lets a class or property carry one or more alternative names, and resolves by reflection the
 * name to use: the first alias when it is set and non-empty, otherwise the type or property's own
 * name.
 */
using System;
using System.Reflection;

namespace eDocument.Core.Dsl
{
    /// <summary>
    /// Allows at most one per target, and derived classes do not see it; this matches the lookups
    /// below, which pass false for inherit.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Property, AllowMultiple = false, Inherited = false)]
    public class DslAttribute : Attribute
    {
        internal string[] Aliases { get; private set; }

        internal string Alias
        {
            get { return Aliases[0]; }
        }

        public DslAttribute(params string[] aliases)
        {
            if (aliases == null) throw new ArgumentNullException("aliases");
            // An empty array is rejected as well, so Alias can always read index 0 on attributes
            // built by this constructor.
            if (aliases.Length == 0) throw new ArgumentNullException("aliases");

            this.Aliases = aliases;
        }

        public DslAttribute(string alias)
        {
            this.Aliases = new string[]{alias};
        }

        public static string GetDslAlias(Type type)
        {
            var attrs = type.GetCustomAttributes(typeof(DslAttribute), false);

            if (attrs == null
                || attrs.Length == 0)
                return type.Name;

            var dslAttr = (DslAttribute)attrs[0];

            // Example: [Dsl("")] on class Order yields "Order", and [Dsl("ord", "o")] yields
            // "ord"; later aliases never affect the result.
            return (String.IsNullOrEmpty(dslAttr.Alias))
                ? type.Name
                : dslAttr.Alias;
        }

        public static string GetDslAlias(PropertyInfo property)
        {
            var attrs = property.GetCustomAttributes(typeof(DslAttribute), false);

            if (attrs == null
                || attrs.Length == 0)
                return property.Name;

            var dslAttr = (DslAttribute)attrs[0];

            return (String.IsNullOrEmpty(dslAttr.Alias))
                ? property.Name
                : dslAttr.Alias;
        }
    }
}
