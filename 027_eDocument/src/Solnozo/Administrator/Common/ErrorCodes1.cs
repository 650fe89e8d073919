namespace Solnozo.Administrator.Common
{
    /// <summary>
    /// Use the constants in this class when logging exceptions to this application
    /// </summary>
    internal sealed class ErrorCodes1
    {
        //	Do nothing bot log
        public const string ERRORCODE1_D100_DONOTHINGJUSTREPORT = "[ERR1=D100]";

        //  Restart componenet without breaking code
        public const string ERRORCODE1_D110_RESTARTCOMPONENT = "[ERR1=D110]";

        //  Check external component without breaking code (restart if necessary)
        public const string ERRORCODE1_D120_CHECKEXTERNALCOMPONENT = "[ERR1=D120]";
        
        //  Prepare to break
        public const string ERRORCODE1_D130_CALLSUPPORT = "[ERR1=D130]";

        //  Prepare to break
        public const string ERRORCODE1_D140_CALLEXTERNALSUPPORT = "[ERR1=D140]";

        //  Prepare to break
        public const string ERRORCODE1_D150_FURTHERINVESTIGATION = "[ERR1=D150]";


        /// <summary>
        /// Hide the constructor
        /// </summary>
        private ErrorCodes1()
        {
        }
    }
}
