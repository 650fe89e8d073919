/*
 * Builds an inline script block that, once the browser runs it, looks up an element by ID and
 * gives it focus if one exists; callers embed the returned string in the page output.
 */
using System;
using System.Text;

namespace Solnozo.Administrator.Common
{
    sealed class JavaScriptRepository
    {
        private JavaScriptRepository()
        {
        }

        /// <summary>
        /// Sets the focus to a HTML control.
        /// </summary>
        /// <param name="controlID">Control ID to set focus on.</param>
        /// <returns>Javascript snippet.</returns>
        public static String SetControlFocus(String controlID)
        {
            StringBuilder builder = new StringBuilder();

            builder.Append("\n <script language=\"javascript\" type=\"text/javascript\">");
            builder.Append("\n <!--");
            // The ID is placed inside single quotes in the script, and the null check that follows
            // makes the script do nothing rather than fail when no element has this ID.
            builder.Append("\n\t\t var element = document.getElementById('" + controlID + "');");
            builder.Append("\n\t\t if(element != null)");
            builder.Append("\n\t\t {");
            builder.Append("\n\t\t element.focus();");
            builder.Append("\n\t\t }");
            builder.Append("\n // -->");
            builder.Append("\n </script>");

            return builder.ToString();
        }
    }
}
