using eDocument.Viewer.Controls.Fields;
using eDocument.Core.Services.Service;
using Common.Logging;

namespace eDocument.Viewer.Common
{
    /// <summary>
    /// Microscopic class responsible for reporting errors, logging
    /// and being resued throughout belbeVex.Viewer.
    /// Makes sure that respective error is logged only once.
    /// </summary>
    public sealed class DefaultErrorInformation : IErrorInformation
    {
        private readonly ILog _log;

        private bool _isLogged = false;

        /// <summary>
        /// Publicly exposed error
        /// text.
        /// </summary>
		public string Message
		{
			get;
			set;
		}

        /// <summary>
        /// Publicly exposed error
        /// code. Will be linked with a error
        /// reference.
        /// </summary>
		public string ErrorCode
		{
			get;
            set;
		}

        /// <summary>
        /// Reference of the error being created.
        /// Immutable from downstream point of view.
        /// </summary>
        public string ErrorReference
        {
            get;
            private set;
        }

        /// <summary>
        /// Leaves Message, ErrorCode and ErrorReference null. The other constructors chain here to
        /// store the log.
        /// </summary>
        internal DefaultErrorInformation(ILog log)
        {
            _log = log;
        }

        /// <summary>
        /// ErrorReference stays null here, since only the response-based constructors can set it.
        /// </summary>
        internal DefaultErrorInformation(ILog log, string message)
            : this(log, message, null)
        {
        }

        internal DefaultErrorInformation(ILog log, string message, string errorCode)
            : this(log)
        {
            Message = message;
            ErrorCode = errorCode;
        }

        /// <summary>
        /// Copies code, message and reference from a Services.Response.
        /// </summary>
        internal DefaultErrorInformation(ILog log, Services.Response response)
            : this(log)
        {
            ErrorCode = response.ErrorCode;
            Message = response.Message;
            ErrorReference = response.ErrorReference;
        }

         /// <summary>
         /// Same copy from the Response type imported above. Unlike the others, this constructor is
         /// public.
         /// </summary>
         public DefaultErrorInformation(ILog log, Response response)
            : this(log)
        {
            ErrorCode = response.ErrorCode;
            Message = response.Message;
            ErrorReference = response.ErrorReference;
        }

        /// <summary>
       /// Log implementation that also makes sure
       /// that this error is logged only once.
       /// </summary>
        public void Log()
        {
            if (!_isLogged)
            {
                // The flag is set before the level check. If error logging is off on the first
                // call, later calls never log this error either.
                _isLogged = true;

                if (_log.IsErrorEnabled)
                {
                    // Null values format as empty, e.g. "[ERR=29] [MSG=Invalid] [REF=]".
                    string message = string.Format("[ERR={0}] [MSG={1}] [REF={2}]", ErrorCode, Message, ErrorReference);
                    _log.Error(message);
                }
            }
        }
    }
}
