// Stand-in for Brevity's general helpers (called members only).
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace Brevity
{
    public static class FormatExtensions
    {
        /// <summary>string.Format with the current culture.</summary>
        public static string FormatWith(this string format, params object[] args)
        {
            return String.Format(CultureInfo.CurrentCulture, format, args);
        }
    }

    public static class AssemblyExtensions
    {
        public static T GetCustomAttribute<T>(Assembly assembly) where T : Attribute
        {
            return assembly.GetCustomAttributes(typeof(T), false).OfType<T>().FirstOrDefault();
        }
    }
}
