/*
 * Reports whether an operation succeeded and, on failure, why; the properties can be set only
 * inside the class, through Ok and the factories.
 */
namespace eDocument.Controls
{
    public class ExecutionResult
    {
        public bool IsSuccess { get; private set; }
        public string Message { get; private set; }

        public static readonly ExecutionResult Ok = new ExecutionResult()
        {
            IsSuccess = true
        };

        /// <summary>
        /// A null message throws ArgumentNullException, so a failed result built here always has
        /// text.
        /// </summary>
        public static ExecutionResult Failed(string message)
        {
            if (message == null)
                throw new System.ArgumentNullException("message");

            return new ExecutionResult()
            {
                IsSuccess = false,
                Message = message
            };
        }

        public static ExecutionResult FailedFormat(string message, params string[] args)
        {
            return Failed(string.Format(message, args));
        }
    }
}
