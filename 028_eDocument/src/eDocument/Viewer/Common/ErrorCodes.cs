/*
 * Gathers the viewer's error codes as string constants in one internal static class. Each value is
 * a two-digit string, and no two constants here share a value, so a logged code points back to
 * exactly one constant. Because they are const, callers in the assembly compile the value in, and
 * changing one takes effect only after a rebuild.
 */
namespace eDocument.Viewer.Common
{
    /// <summary>
    /// Central location for documenting error codes used throughout
    /// belbeVex.Viewer. The description of each error 
    /// should be board.
    /// </summary>
    internal static class ErrorCodes
    {
        /// <summary>
        /// The ERRORCODE2 block from "28" to "38" names a failure together with its specific cause,
        /// such as a bad or missing parameter. A new code must use a string not already listed.
        /// </summary>
        public const string ERRORCODE2_VIEWERCONFIGURATIONERROR_MISSINGEVENTHANDLER = "28";
        public const string ERRORCODE2_DSFINTEGRATIONFAILED_CONSUMERISNOTDSFCONSUMER = "29";
        public const string ERRORCODE2_ENHETSREGISTERETINTEGRATIONFAILED_CONSUMERISNOTENHETSREGISTERETCONSUMER = "30";

        public const string ERRORCODE2_STINGINTEGRATIONFAILED_CONSUMERISNOTSTINGCONSUMER = "31";
        public const string ERRORCODE2_FAILEDTOINITIALIZESTINGINTEGRATION_INVALIDPARAMETER_NEWJOBCASENUMBER = "32";
        public const string ERRORCODE2_FAILEDTOINITIALIZESTINGINTEGRATION_MISSINGPARAMETER_JOBCASENUMBER = "33";

        public const string ERRORCODE2_INVALIDVIEWERREQUEST_INVALIDPARAMETER_SUBSCRIBERCONSUMERID = "34";
        public const string ERRORCODE2_INVALIDVIEWERREQUEST_BOTHTEMPLATEIDANDINSTANCEIDSUPPLIED = "35";
        public const string ERRORCODE2_INVALIDVIEWERREQUEST_NEITHERTEMPLATEIDNORINSTANCEIDSUPPLIED = "36";

        public const string ERRORCODE2_FAILEDTORESUMEINSTANCE_NOMODELDATARETURNEDFROMSERVER = "37";
        public const string ERRORCODE2_INVALIDCOREMODELDATA_NOTEMPLATEVERSIONID = "38";

        /// <summary>
        /// Codes are compared as text, so the leading zero is part of the value: "05" and "5" are
        /// different codes.
        /// </summary>
        public const string ERRORCODE2_INVALIDVIEWERREQUEST = "05";

        public const string ERRORCODE2_ENHETSREGISTERETINTEGRATIONFAILED = "10";

        public const string ERRORCODE2_SESSIONENDED = "16";

        public const string ERRORCODE2_FAILEDTOINITIALIZESTINGINTEGRATION = "20";

        public const string ERRORCODE2_ITEMCONTAINER_ADDITEMERROR = "21";

        public const string ERRORCODE2_INVALIDCOREMODELDATA = "26";
    }
}
