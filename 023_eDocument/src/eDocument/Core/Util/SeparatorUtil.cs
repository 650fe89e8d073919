/*
 * Reads the separator strings that ASP.NET's Control class keeps in non-public static fields,
 * using reflection, and returns them as text; the private constructor leaves only the static
 * methods usable.
 */
using System.Reflection;
using System.Web.UI;

namespace eDocument.Core.Util
{
    internal sealed class SeparatorUtil
    {
        private SeparatorUtil()
        {
        }

        public static string GetNameSeparator()
        {
            // Control.ID_SEPARATOR
            string separator = typeof(Control)
                .GetField("ID_SEPARATOR", BindingFlags.Static | BindingFlags.NonPublic)
                .GetValue(null).ToString();

            return separator;
        }

        /// <summary>
        /// Same lookup as the name separator, but for the separator used in rendered IDs.
        /// </summary>
        public static string GetIdSeparator()
        {
            //Control.ID_RENDER_SEPARATOR
            string separator = typeof(Control)
                .GetField("ID_RENDER_SEPARATOR", BindingFlags.Static | BindingFlags.NonPublic)
                .GetValue(null).ToString();

            return separator;
        }
    }
}
