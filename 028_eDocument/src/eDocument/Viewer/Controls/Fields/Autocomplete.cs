/*
 * Turns a text field into a jQuery UI autocomplete when its core field is an autocomplete with a
 * source. CreateChildControls adds a hidden field seeded from the field's autocompleteId meta,
 * then writes a client script. That script fetches suggestions from AutocompleteHandler.ashx and
 * copies the chosen item's Value into the hidden field. Unless custom text is allowed, it also
 * rejects unmatched text with a link in the guidance box. SaveValue stores the trimmed text and
 * the hidden value together as one string joined by a pipe.
 */
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using eDocument.Controls;
using eDocument.Core.Model;
using eDocument.Viewer.Model;

namespace eDocument.Viewer.Controls.Fields
{
    /// <summary>
    /// Custom field (StrictTextBox) 
    /// </summary>
    internal class Autocomplete : StrictTextBox
    {
        /// <summary>
        /// Buffer field HiddenField 
        /// </summary>
        private HiddenField _hidden;

        /// <summary>
        /// Buffer field 
        /// </summary>
        private const string autocompleteHidden = "_autocompleteHidden";

        /// <summary>
        /// Gets the core Autocomplete.
        /// </summary>
        /// <value>The core Autocomplete.</value>
        public eDocument.Controls.Autocomplete CoreAutocomplete { get { return coreField as eDocument.Controls.Autocomplete; } }

        /// <summary>
        /// Initializes a new instance of the <see cref="Autocomplete" /> class.
        /// </summary>
        /// <param name="viewerModel">The viewer model.</param>
        public Autocomplete(ViewerModel viewerModel)
            : base(viewerModel)
        {
            // The hidden field is created here rather than in CreateChildControls, so SaveValue
            // always has an instance, even when CreateChildControls returns before adding it to
            // the page.
            _hidden = new HiddenField();
        }

        /// <summary>
        /// Called by the ASP.NET page framework to notify server controls that use composition-based implementation to create any child controls they contain in preparation for posting back or rendering.
        /// </summary>
        protected override void CreateChildControls()
        {
            base.CreateChildControls();
            // The field stays a plain text box, with no hidden field or script, when the core
            // field is not an eDocument autocomplete or has no source.
            if (CoreAutocomplete == null) return;
            eDocument.Controls.AutocompleteSource source = CoreAutocomplete.AutocompleteSource;
            if (source == null) return;
            // Turns off the browser's own remembered suggestions so they do not cover the jQuery
            // UI menu.
            this.Attributes.Add("autocomplete", "off");


            // Restores the identifier stored with the field, so an earlier selection survives when
            // the user posts back without choosing again.
            _hidden.Value = coreField.GetMeta("autocompleteId", ViewerModel.ViewerContext.CoreModel, ContainerIdentificator);
            // The script's select and change handlers find this element by the focus ID plus the
            // same suffix, so the suffix must stay the same in both places.
            _hidden.ID = coreField.InnerGuid + autocompleteHidden;
            this.Controls.Add(_hidden);

            GenerateAutocompleteScript();
        }

        /// <summary>
        /// This method must implement every custom control. 
        /// The logic of setting new value to the field according 
        /// to the field state must be here placed.
        /// </summary>
        public override void SaveValue()
        {
            // For example, the text " Paris " with hidden value "42" is stored as "Paris|42".
            // Typed text with no selection gives "Paris|".
            CoreInputField.SetStringValue(txtTextBox.Text.Trim() + '|' + _hidden.Value, ViewerModel.ViewerContext.CoreModel, ContainerIdentificator);
        }

        /// <summary>
        /// Creates and register scripts needed for the autocomplete control.
        /// </summary>
        private void GenerateAutocompleteScript()
        {
            string uniqueFocusFieldID = UniqueFocusFieldID;
            string value = coreField.GetStringValue(ViewerModel.ViewerContext.CoreModel, ContainerIdentificator);

            // Inside a DataGrid or Panel, the first occurrence of the section ID in the focus ID
            // is followed by an underscore and the container's core field Id. For example,
            // "Sec1_abc" with section "Sec1" and grid field "G7" becomes "Sec1_G7_abc".
            if (ParentFieldContainer is DataGrid)
            {
                DataGrid grid = (ParentFieldContainer as DataGrid);
                eDocument.Controls.Field field = grid.CoreField;
                string fieldOuterGuid = field.Id;
                string containerUniqueId = ViewerModel.ViewerSection.ID;
                int lenContainerUniqueId = containerUniqueId.Length;
                int indexContainerUniqueId = uniqueFocusFieldID.IndexOf(containerUniqueId);
                uniqueFocusFieldID = uniqueFocusFieldID.Insert(indexContainerUniqueId + lenContainerUniqueId, "_" + fieldOuterGuid);
            }
            else if (ParentFieldContainer is Panel)
            {
                Panel panel = (ParentFieldContainer as Panel);
                eDocument.Controls.Field field = panel.CoreField;
                string fieldOuterGuid = field.Id;
                string containerUniqueId = ViewerModel.ViewerSection.ID;
                int lenContainerUniqueId = containerUniqueId.Length;
                int indexContainerUniqueId = uniqueFocusFieldID.IndexOf(containerUniqueId);
                uniqueFocusFieldID = uniqueFocusFieldID.Insert(indexContainerUniqueId + lenContainerUniqueId, "_" + fieldOuterGuid);
            }

            string _fieldId = coreField.Id;

            // Builds a JavaScript expression, not a finished URL: a quoted literal carrying the
            // page's query string and the field Id, joined to the term the user typed at run time.
            StringBuilder builderHandlerURI = new StringBuilder();
            builderHandlerURI.Append("\"");
            builderHandlerURI.Append("AutocompleteHandler.ashx?");
            // The current query string is passed on so the handler sees the same request
            // parameters as this page.
            builderHandlerURI.Append(HttpUtility.JavaScriptStringEncode(Context.Request.QueryString.ToString()));
            builderHandlerURI.Append("&AutocompleteId=" + HttpUtility.JavaScriptStringEncode(_fieldId));
            builderHandlerURI.Append("&value=\"");
            builderHandlerURI.Append(" + q.term");

            var builder = new StringBuilder();
            builder.Append("\n<script language=\"javascript\" type=\"text/javascript\">");

            builder.Append("\n\t$(function()");
            builder.Append("\n\t{");
            builder.Append("\n\t\t$(\"#" + uniqueFocusFieldID + "\").autocomplete(");
            builder.Append("\n\t\t{");
            builder.Append("\n\t\t\tsource: function (q, callback)");
            builder.Append("\n\t\t\t{");
            // These three removals undo a previous error: the link for this field and the two line
            // breaks appended before it.
            builder.Append("\n\t\t\t\t$(\"a[href*=" + uniqueFocusFieldID + "]\").prev().remove();");
            builder.Append("\n\t\t\t\t$(\"a[href*=" + uniqueFocusFieldID + "]\").prev().remove();");
            builder.Append("\n\t\t\t\t$(\"a[href*=" + uniqueFocusFieldID + "]\").remove();");
            builder.Append("\n\t\t\t\t$.ajax(");
            builder.Append("\n\t\t\t\t{");
            builder.Append("\n\t\t\t\t\turl:  encodeURI(" + builderHandlerURI + "),");
            builder.Append("\n\t\t\t\t\tdataType: 'json',");
            // The request is synchronous, so the suggestion callback runs before the source
            // function returns.
            builder.Append("\n\t\t\t\t\tasync: false,");
            builder.Append("\n\t\t\t\t\tsuccess: function(data)");
            builder.Append("\n\t\t\t\t\t{");
            builder.Append("\n\t\t\t\t\t\tcallback(data);");
            // Makes the suggestion menu as wide as the input.
            builder.Append("\n\t\t\t\t\t\t$('.ui-autocomplete').width($('#" + uniqueFocusFieldID + "').width());");
            builder.Append("\n\t\t\t \t\t},");
            builder.Append("\n\t\t\t\t});");
            builder.Append("\n\t\t\t},");
            // Fewer typed characters than MinSearchLength send no request.
            builder.Append("\n\t\t\tminLength: " + CoreAutocomplete.MinSearchLength.ToString() + ",");
            builder.Append("\n\t\t\tselect: function(event, ui)");
            builder.Append("\n\t\t\t{");
            // Only the selected item's Value goes into the hidden field. The visible text is what
            // jQuery UI writes into the input.
            builder.Append("\n\t\t\t\t$(\"#" + uniqueFocusFieldID + autocompleteHidden + "\").val(ui.item.Value);");
            builder.Append("\n\t\t\t},");
            builder.Append("\n\t\t\tmessages:");
            builder.Append("\n\t\t\t{");
            // Empty messages stop jQuery UI from showing its own result-count text.
            builder.Append("\n\t\t\t\tnoResults: '',");
            builder.Append("\n\t\t\t\tresults: function() {}");
            builder.Append("\n\t\t\t},");
            builder.Append("\n\t\t\tchange: function(event,ui)");
            builder.Append("\n\t\t\t{");
            // When custom text is not allowed, leaving the field with text that matches no chosen
            // item and differs from the value loaded on the server raises an error.
            if (!CoreAutocomplete.AllowCustomText)
            {
                var strJavaScript = "javascript:eDocumentViewerSetFieldFocus(\"" + uniqueFocusFieldID + "\")";

                builder.Append("\n\t\t\t\tif(ui.item==null && $(\"#" + uniqueFocusFieldID + "\").val() != \"" + HttpUtility.JavaScriptStringEncode(value) + "\")");
                builder.Append("\n\t\t\t\t{");

                // The error container under GuidanceBox1 is created only the first time, so errors
                // from several fields share one container.
                builder.Append("\n\t\t\t\t\tif($('div[id$=GuidanceBox1_SectionErrorsID]').length <= 0)");
                builder.Append("\n\t\t\t\t\t{");
                builder.Append("\n\t\t\t\t\t\tvar guidanceId = $('div[id$=GuidanceBox1]').attr('id');");
                builder.Append("\n\t\t\t\t\t\t$('<div />',");
                builder.Append("\n\t\t\t\t\t\t{");
                builder.Append("\n\t\t\t\t\t\t\tid: guidanceId + '_SectionErrorsID', ");
                builder.Append("\n\t\t\t\t\t\t\tstyle: 'color:Red;width:154px;OVERFLOW:Auto;WIDTH:154px;'");
                builder.Append("\n\t\t\t\t\t\t}).appendTo('div[id$=GuidanceBox1]')");
                builder.Append("\n\t\t\t\t\t}");

                // At most one link per field is added. Its href calls eDocumentViewerSetFieldFocus
                // to move focus back to this input.
                builder.Append("\n\t\t\t\t\tif($('a[href*=" + uniqueFocusFieldID + "]').length <= 0)");
                builder.Append("\n\t\t\t\t\t{");
                builder.Append("\n\t\t\t\t\t\t$('div[id$=GuidanceBox1_SectionErrorsID]').append(\"<br/><br/>\")");
                builder.Append("\n\t\t\t\t\t\t$('<a />',");
                builder.Append("\n\t\t\t\t\t\t{");
                builder.Append("\n\t\t\t\t\t\t\thref: '" + strJavaScript + "', ");
                builder.Append("\n\t\t\t\t\t\t\thtml: '" + HttpUtility.JavaScriptStringEncode(CoreAutocomplete.MessageSelectFromList) + "', ");
                builder.Append("\n\t\t\t\t\t\t\tstyle: 'color:Red'");
                builder.Append("\n\t\t\t\t\t\t}).appendTo('div[id$=GuidanceBox1_SectionErrorsID]')");
                builder.Append("\n\t\t\t\t\t}");

                // The rejected text is cleared, which also clears the hidden value through the
                // empty check below.
                builder.Append("\n\t\t\t\t\t$(\"#" + uniqueFocusFieldID + "\").val('');");
                builder.Append("\n\t\t\t\t}");
            }
            // This check runs whether or not custom text is allowed, so an emptied input never
            // keeps a stale selected identifier.
            builder.Append("\n\t\t\t\tif($(\"#" + uniqueFocusFieldID + "\").val() == '')");
            builder.Append("\n\t\t\t\t{");
            builder.Append("\n\t\t\t\t\t$(\"#" + uniqueFocusFieldID + autocompleteHidden + "\").val('');");
            builder.Append("\n\t\t\t\t}");
            builder.Append("\n\t\t\t}");
            builder.Append("\n\t\t});");
            builder.Append("\n\t});");
            builder.Append("\n</script>");

            // Registering by type plus focus ID adds each field's script once per page, even if
            // this method runs again.
            Page.ClientScript.RegisterClientScriptBlock(GetType(), "Autocomplete_" + uniqueFocusFieldID, builder.ToString());
        }
    }
}
