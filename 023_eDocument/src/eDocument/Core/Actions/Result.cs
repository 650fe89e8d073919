/*
 * Carries the outcome of an action step as a success flag, a message and an optional pending flag.
 * The factories enforce the message rules: failures require a non-null message, successes with a
 * null or empty message collapse to the shared Ok instance whose message is "OK", and Pending
 * results count as not successful.
 */
using System;

namespace eDocument.Core.Actions
{
    /// <summary>
    /// This class holds information about whether an action execution was successfull (IsSucecss).
    /// </summary>
    public class Result
    {
		private readonly bool _isSuccess;
		private readonly string _message;
        /// <summary>
        /// One shared instance, so callers that receive Ok from Success or SuccessFormat all hold
        /// the same object.
        /// </summary>
        public static readonly Result Ok = new Result(isSuccess: true, message: OkMessage);
        private const string OkMessage = "OK";

        public bool IsSuccess
        {
	        get { return _isSuccess; }
        }

        public string Message
        {
	        get { return _message; }
        }


        public Result(bool isSuccess, string message)
        {
	        _isSuccess = isSuccess;
	        _message = message;
        }


        public static Result Failed(string message)
        {
	        if (message == null) throw new ArgumentNullException("message");
	        return new Result(isSuccess: false, message: message);
        }

        public static Result FailedFormat(string message, params object[] args)
        {
	        if (message == null) throw new ArgumentNullException("message");
	        // string.Format throws a FormatException when the message refers to more arguments
	        // than are supplied.
	        return new Result(isSuccess: false, message: string.Format(message, args));
        }

        public static Result Success(string message)
        {
	        // Success(null) and Success("") both return Ok, whose message is "OK" and not the
	        // empty string.
	        if (string.IsNullOrEmpty(message)) return Ok;
	        return new Result(isSuccess: true, message: message);
        }

        public static Result SuccessFormat(string message, params object[] args)
        {
	        // The emptiness check comes before formatting, so an empty format string never reaches
	        // string.Format.
	        if (string.IsNullOrEmpty(message)) return Ok;
	        return new Result(isSuccess: true, message: string.Format(message, args));
        }

        public static Result Pending(string message)
        {
	        // A pending result has IsSuccess false, so code that only checks IsSuccess treats it
	        // like a failure; the message may be null here.
	        var result = new Result(isSuccess: false, message: message);
	        result.IsPending = true;
	        return result;
        }

        public bool IsPending { get; set; }
    }
}
