using System;
using System.Text;
using eDocument.Viewer.Controls;
using eDocument.Viewer.Resources;

namespace eDocument.Viewer.Model
{
    /// <summary>
    /// Builds the client-side script snippets of the viewer: the field help, explanation and focus
    /// functions that the controls register once per page, and the calls that their attributes and
    /// links make. The functions that show text write into the elements whose client IDs the
    /// ViewerModel keeps (field help, guidance box, explanation, document map).
    /// </summary>
    internal sealed class JavaScriptRepository
    {
        private readonly ViewerModel viewerModel;

        public JavaScriptRepository(ViewerModel viewerModel)
        {
            this.viewerModel = viewerModel;
        }

        /// <summary>
        /// Defines eDocumentViewerFieldHelp(text): shows the text in the field help element and
        /// gives the guidance box its active background colour.
        /// </summary>
        public string FieldHelpFunction
        {
            get
            {
                return Script(
                    "function eDocumentViewerFieldHelp(text)\n{\n" +
                    "\tvar help = document.getElementById(" + Quote(viewerModel.ViewerFieldHelpClientID) + ");\n" +
                    "\tif(help != null) help.innerHTML = text;\n" +
                    GuidanceBoxColor(viewerModel.ViewerGuidanceBoxActiveBackgroundColor) +
                    "}");
            }
        }

        /// <summary>
        /// Defines eDocumentViewerClearFieldHelp(): empties the field help element and gives the
        /// guidance box its inactive background colour.
        /// </summary>
        public string ClearFieldHelpFunction
        {
            get
            {
                return Script(
                    "function eDocumentViewerClearFieldHelp()\n{\n" +
                    "\tvar help = document.getElementById(" + Quote(viewerModel.ViewerFieldHelpClientID) + ");\n" +
                    "\tif(help != null) help.innerHTML = '';\n" +
                    GuidanceBoxColor(viewerModel.ViewerGuidanceBoxInactiveBackgroundColor) +
                    "}");
            }
        }

        /// <summary>
        /// Defines eDocumentViewerFieldExplanation(text): shows the text in the explanation
        /// element, or in the section help of the guidance box when there is no explanation control.
        /// </summary>
        public string FieldExplanationFunction
        {
            get
            {
                return Script(
                    "function eDocumentViewerFieldExplanation(text)\n{\n" +
                    "\tvar explanation = document.getElementById(" + Quote(ExplanationClientID) + ");\n" +
                    "\tif(explanation != null) explanation.innerHTML = text;\n" +
                    "}");
            }
        }

        /// <summary>
        /// Defines eDocumentViewerClearFieldExplanation(): empties the explanation element.
        /// </summary>
        public string ClearFieldExplanationFunction
        {
            get
            {
                return Script(
                    "function eDocumentViewerClearFieldExplanation()\n{\n" +
                    "\tvar explanation = document.getElementById(" + Quote(ExplanationClientID) + ");\n" +
                    "\tif(explanation != null) explanation.innerHTML = '';\n" +
                    "}");
            }
        }

        /// <summary>
        /// Defines ChangeHelpIcon(id), which the explanation icons call on click: the clicked icon
        /// shows the selected image, every other icon (name "helpIcon") the deselected one.
        /// </summary>
        public string ChangeHelpIconFunction(string imageUrlSelected, string imageUrlDeselected)
        {
            return Script(
                "function ChangeHelpIcon(id)\n{\n" +
                "\tvar icons = document.getElementsByName('helpIcon');\n" +
                "\tfor(var i = 0; i < icons.length; i++)\n" +
                "\t\ticons[i].src = icons[i].id == id ? " + Quote(imageUrlSelected) + " : " + Quote(imageUrlDeselected) + ";\n" +
                "}");
        }

        /// <summary>
        /// Defines eDocumentViewerSetFieldFocus(id), which error links and autocomplete fields call.
        /// </summary>
        public string FieldFocusFunction
        {
            get
            {
                return Script(
                    "function eDocumentViewerSetFieldFocus(id)\n{\n" +
                    "\tvar field = document.getElementById(id);\n" +
                    "\tif(field != null && field.focus) { try { field.focus(); } catch(e) { } }\n" +
                    "}");
            }
        }

        /// <summary>
        /// Returns the script that runs the navigator buttons from the keyboard shortcuts set on the
        /// ViewerModel (a key, pressed together with the KeyboardShortcutCommand modifier: ctrl,
        /// alt or shift), or null when no shortcut is set. A shortcut clicks the button or link whose
        /// text is the navigator button text of its action.
        /// </summary>
        public string GetKeyboardShortcutNavigationScript()
        {
            StringBuilder map = new StringBuilder();
            AddShortcut(map, viewerModel.KeyboardShortcutNext, NavigatorButtonAction.MoveNext);
            AddShortcut(map, viewerModel.KeyboardShortcutPrevious, NavigatorButtonAction.MovePrevious);
            AddShortcut(map, viewerModel.KeyboardShortcutSave, NavigatorButtonAction.SaveAndExit);
            AddShortcut(map, viewerModel.KeyboardShortcutAbort, NavigatorButtonAction.Abort);
            if (map.Length == 0)
            {
                return null;
            }

            string modifier = (viewerModel.KeyboardShortcutCommand ?? string.Empty).Trim().ToLowerInvariant();
            return Script(
                "var eDocumentViewerShortcuts = {" + map + "};\n" +
                "document.onkeydown = function(e)\n{\n" +
                "\te = e || window.event;\n" +
                "\tvar modifier = " + Quote(modifier) + ";\n" +
                "\tif((modifier == 'ctrl' && !e.ctrlKey) || (modifier == 'alt' && !e.altKey) || (modifier == 'shift' && !e.shiftKey)) return true;\n" +
                "\tvar text = eDocumentViewerShortcuts[String.fromCharCode(e.keyCode || e.which).toUpperCase()];\n" +
                "\tif(!text) return true;\n" +
                "\tvar candidates = document.querySelectorAll('input[type=submit], input[type=button], a');\n" +
                "\tfor(var i = 0; i < candidates.length; i++)\n\t{\n" +
                "\t\tvar c = candidates[i];\n" +
                "\t\tif(!c.disabled && (c.value == text || c.innerText == text)) { c.click(); return false; }\n" +
                "\t}\n" +
                "\treturn true;\n" +
                "};");
        }

        /// <summary>
        /// Defines eDocumentViewerSetInitialFieldHelp(), which the section calls at start-up to show
        /// the help text of the focused field (empty when none).
        /// </summary>
        public string GetInitialFieldHelpFunction(string helpText)
        {
            return Script(
                "function eDocumentViewerSetInitialFieldHelp()\n{\n" +
                "\tif(window.eDocumentViewerFieldHelp) eDocumentViewerFieldHelp(" + Quote(helpText) + ");\n" +
                "}");
        }

        /// <summary>
        /// Keeps the scroll position of the document map across postbacks (in the browser's session
        /// storage).
        /// </summary>
        public string SetScrollPositionDocumentMap()
        {
            string id = Quote(viewerModel.ViewerDocumentMapClientID);
            return Script(
                "(function()\n{\n" +
                "\tfunction map() { return document.getElementById(" + id + "); }\n" +
                "\tvar onload = window.onload;\n" +
                "\twindow.onload = function()\n\t{\n" +
                "\t\tif(onload) onload();\n" +
                "\t\tvar m = map();\n" +
                "\t\tif(m == null || !window.sessionStorage) return;\n" +
                "\t\tvar top = sessionStorage.getItem('eDocumentViewerDocumentMapScrollTop');\n" +
                "\t\tif(top != null) m.scrollTop = parseInt(top, 10);\n" +
                "\t\tm.onscroll = function() { sessionStorage.setItem('eDocumentViewerDocumentMapScrollTop', m.scrollTop); };\n" +
                "\t};\n" +
                "})();");
        }

        /// <summary>
        /// The call that shows a field's help text, usable both in an event attribute and as a link.
        /// </summary>
        public static string GetFieldHelpFunctionCall(string helpText)
        {
            return "javascript:eDocumentViewerFieldHelp(" + Quote(helpText) + ");";
        }

        /// <summary>
        /// The call that shows a field's explanation, usable both as a link and in an attribute.
        /// </summary>
        public static string GetFieldExplanationFunctionCall(string explanation)
        {
            return "javascript:eDocumentViewerFieldExplanation(" + Quote(explanation) + ");";
        }

        /// <summary>
        /// The focus handler of an option (check box or radio button) with its own help text.
        /// </summary>
        public static string GetOptionHelpFunctionCall(string helpText)
        {
            return "eDocumentViewerClearFieldHelp();eDocumentViewerFieldHelp(" + Quote(helpText) + ");";
        }

        /// <summary>
        /// The input handler that cuts a text area to its maximum length (the function
        /// eDocumentViewerLimitTextAreaInput is registered by the MultilineBox).
        /// </summary>
        public static string GetLimitTextAreaTextFunction(string textAreaClientID, int maxChars)
        {
            return "eDocumentViewerLimitTextAreaInput(document.getElementById(" + Quote(textAreaClientID) + "), " + maxChars + ")";
        }

        /// <summary>
        /// Defines textAreaCount(field, max, labelId), which writes the character count of a text
        /// area into its label, with the text format given ({0} the length, {1} the maximum), and
        /// marks the label with the class "error" while the text is too long.
        /// </summary>
        public static string GetCountdownTextAreaFunction(string countText)
        {
            return Script(
                "function textAreaCount(field, max, labelId)\n{\n" +
                "\tvar label = document.getElementById(labelId);\n" +
                "\tif(label == null || field == null) return;\n" +
                "\tvar length = field.value.length;\n" +
                "\tlabel.innerHTML = " + Quote(countText) + ".replace('{0}', length).replace('{1}', max);\n" +
                "\tlabel.className = length > max ? 'error' : '';\n" +
                "}");
        }

        /// <summary>
        /// A script block that gives the focus to the field with the given client ID when it runs.
        /// </summary>
        public static string GetFieldFocusFunction(string fieldClientID)
        {
            return Script(
                "var eDocumentViewerFocusField = document.getElementById(" + Quote(fieldClientID) + ");\n" +
                "if(eDocumentViewerFocusField != null && eDocumentViewerFocusField.focus) { try { eDocumentViewerFocusField.focus(); } catch(e) { } }");
        }

        private string ExplanationClientID
        {
            get { return viewerModel.ViewerExplanationClientID ?? viewerModel.ViewerSectionHelpClientID; }
        }

        private string GuidanceBoxColor(string color)
        {
            if (viewerModel.ViewerGuidanceBoxClientID == null || string.IsNullOrEmpty(color))
            {
                return string.Empty;
            }
            return "\tvar box = document.getElementById(" + Quote(viewerModel.ViewerGuidanceBoxClientID) + ");\n" +
                   "\tif(box != null) box.style.backgroundColor = " + Quote(color) + ";\n";
        }

        private void AddShortcut(StringBuilder map, string key, NavigatorButtonAction action)
        {
            if (string.IsNullOrEmpty(key) || key.Trim().Length == 0)
            {
                return;
            }
            string text = TextProperties.ResourceManager.GetString("NavigatorButton_" + action, viewerModel.EffectiveUICulture);
            if (map.Length != 0) map.Append(", ");
            map.Append(Quote(key.Trim().Substring(0, 1).ToUpperInvariant())).Append(": ").Append(Quote(text));
        }

        private static string Script(string body)
        {
            return "\n <script language=\"javascript\" type=\"text/javascript\">\n <!--\n" + body + "\n // -->\n </script>\n";
        }

        /// <summary>
        /// A JavaScript string literal in single quotes; null gives an empty string.
        /// </summary>
        private static string Quote(string text)
        {
            StringBuilder quoted = new StringBuilder("'");
            foreach (char c in text ?? string.Empty)
            {
                switch (c)
                {
                    case '\\': quoted.Append("\\\\"); break;
                    case '\'': quoted.Append("\\'"); break;
                    case '\r': quoted.Append("\\r"); break;
                    case '\n': quoted.Append("\\n"); break;
                    case '<': quoted.Append("\\x3C"); break;
                    default: quoted.Append(c); break;
                }
            }
            return quoted.Append("'").ToString();
        }
    }
}
