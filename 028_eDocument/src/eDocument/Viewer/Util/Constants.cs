/*
 * Collects the viewer's shared string constants: a session key, request key names, client-side
 * JavaScript function names, and a few display and ID formatting values. Because these are const,
 * callers in the assembly compile the values in, so a change takes effect only after a rebuild.
 */
using System;

namespace eDocument.Viewer.Util
{
    /// <summary>
    /// Common constants shared throuhout belbeVex.Viewer.
    /// </summary>
    internal static class Constants
    {
        /// <summary>
        /// Key for storing the viewer mode in session state. The long underscore prefix sets it
        /// apart from other session keys.
        /// </summary>
        internal const string SESSION_KEY_VIEWER_MODE =
            "_____belbevex.editor.viewermode";
        
        /// <summary>
        /// The DEFAULT_HTTPREQUEST_KEY constants are exact key strings. Any mismatch in spelling or
        /// case with what callers send means the key is not matched.
        /// </summary>
        public const string DEFAULT_HTTPREQUEST_KEY_EDOCUMENT_TEMPLATE_ID =
            "belbeVexTemplateID";

        public const string DEFAULT_HTTPREQUEST_KEY_EDOCUMENT_TEMPLATE_VERSION_NUMBER =
            "Version";

        /// <summary>
        /// Same text as DEFAULT_HTTPREQUEST_KEY_EDOCUMENT_COPY_INSTANCE_ID below. Changing one leaves
        /// the other unchanged, so both must be kept in step.
        /// </summary>
        public const string DEFAULT_HTTPREQUEST_KEY_COPY_INSTANCE_ID =
            "CopyInstanceID";

        public const string DEFAULT_HTTPREQUEST_KEY_EDOCUMENT_SHORT_NAME =
            "ShortName";

        public const string DEFAULT_HTTPREQUEST_KEY_EDOCUMENT_INSTANCE_ID =
            "belbeVexInstanceID";

        public const string DEFAULT_HTTPREQUEST_KEY_EDOCUMENT_REFERENCE_ID =
            "ReferenceID";
        public const string DEFAULT_HTTPREQUEST_KEY_EDOCUMENT_PREVIEW_ID =
            "belbeVexPreviewID";
        public const string DEFAULT_HTTPREQUEST_KEY_EDOCUMENT_COPY_INSTANCE_ID =
            "CopyInstanceID";
        public const string DEFAULT_HTTPREQUEST_KEY_SUBSCRIBERCONSUMERID =
            "SubscriberConsumerID";

        /// <summary>
        /// Each JAVASCRIPT_ constant must match a function name defined in the page's script. If a
        /// function is renamed on one side only, the call fails in the browser.
        /// </summary>
        internal const string JAVASCRIPT_FIELDHELP_FUNCTIONNAME =
            "belbeVexViewerShowFieldHelp";

        internal const string JAVASCRIPT_SETINITIALFIELDHELP_FUNCTIONNAME =
            "belbeVexViewerSetInitialFieldHelp";

        internal const string JAVASCRIPT_FIELDEXPLANATION_FUNCTIONNAME =
            "belbeVexViewerShowFieldExplanation";

        /// <summary>
        /// Option help calls the same function as field help, so renaming that function means
        /// changing both constants.
        /// </summary>
        internal const string JAVASCRIPT_OPTIONHELP_FUNCTIONNAME =
             "belbeVexViewerShowFieldHelp";

        internal const string JAVASCRIPT_CLEARFIELDHELP_FUNCTIONNAME =
            "belbeVexViewerClearFieldHelp";

        internal const string JAVASCRIPT_CLEARFIELDEXPLANATION_FUNCTIONNAME =
            "belbeVexViewerClearFieldExplanation";

        internal const string JAVASCRIPT_SETFIELDFOCUS_FUNCTIONNAME = 
            "belbeVexViewerSetFieldFocus";

        internal const string JAVASCRIPT_VALUETRANSFERER_FUNCTIONNAME =
            "belbeVexViewerValueTransferer";

        internal const string JAVASCRIPT_LIMITTEXTAREAINPUT_FUNCTIONNAME =
            "belbeVexViewerLimitTextAreaInput";

        internal const string JAVASCRIPT_THOUSANDSEPARATOR_FUNCTIONNAME =
            "belbeVexViewerThousandSeparator";

        /// <summary>
        /// Joins the captions of several chosen options on the summary page. For example, "Red" and
        /// "Blue" become "Red, Blue".
        /// </summary>
        internal const string DEFAULT_SUMMARY_PAGE_MULTIPLECHOICE_CAPTION_SEPARATOR =
           ", ";

        /// <summary>
        /// Placed between parts of a composed control ID. For example, "section" and "field1"
        /// become "section_field1".
        /// </summary>
        internal const string CONTROL_ID_SEPARATOR = "_";

        /// <summary>
        /// Caption of the blank item in a drop-down list.
        /// </summary>
        internal const string DROPDOWNLIST_BLANK_ITEM_TEXT = "---";
    }
}
