/*
 * Lists the viewer's performance codes as two-digit strings. Codes "01" to "20" pair each
 * operation's _OK value, which is odd, with its _FAILED value, the next even number. "21" and "22"
 * stand alone. PerformanceEvent.Log writes a code straight after its "[PE25" prefix, so SAVE_OK
 * timed at 12.5 ms logs as "[PE2501=12.5]".
 */
namespace eDocument.Viewer.Common
{
    /// <summary>
    /// Central location for documenting perforance codes used throughout
    /// belbeVex.Viewer. The description of each error 
    /// should be board.
    /// </summary>
    internal static class PerformanceCodes
    {
       	public const string SAVE_OK = "01";
        public const string SAVE_FAILED = "02";
 		public const string SUBMIT_OK = "03";
        public const string SUBMIT_FAILED = "04";
 		public const string RESUME_OK = "05";
        public const string RESUME_FAILED = "06";
 		public const string GETTEMPLATE_OK = "07";
        public const string GETTEMPLATE_FAILED = "08";
 		public const string GETCONSUMERCONTEXT_OK = "09";
        public const string GETCONSUMERCONTEXT_FAILED = "10";
 		public const string GETZIPCODES_OK = "11";
        public const string GETZIPCODES_FAILED = "12";
 		public const string GETSUBSCRIPTIONCONTEXT_OK = "13";
        public const string GETSUBSCRIPTIONCONTEXT_FAILED = "14";

 		public const string GETPREFILLDATA_OK = "15";
        public const string GETPREFILLDATA_FAILED = "16";

        public const string PREVIEWTEMPLATE_OK = "17";
        public const string PREVIEWTEMPLATE_FAILED = "18";

        public const string GETRESOURCE_OK = "19";
        public const string GETRESOURCE_FAILED = "20";

        /// <summary>
        /// SETRESOURCES and RESOLVERESOURCES have no OK/FAILED pair, so their entries record only
        /// the elapsed time.
        /// </summary>
        public const string SETRESOURCES = "21";
        public const string RESOLVERESOURCES = "22";
    }
}
