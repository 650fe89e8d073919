using eDocument.Core.Actions;
using System;
using Antlr4.StringTemplate;
using Template = Antlr4.StringTemplate.Template;

namespace eDocument.Core.Fluent
{
    /// <summary>
    /// The result of executing an action in a <see cref="Fluent.Process"/>.
    /// </summary>
    public sealed class ActionResult
    {
        /// <summary>
        /// Gets the action executed.
        /// </summary>
        /// <value>The action.</value>
        public IAction Action { get; private set; }

        /// <summary>
        /// Gets the result, which is present iff <see cref="Exception"/> is null.
        /// </summary>
        /// <value>The result.</value>
        public Result Result { get; internal set; }

        /// <summary>
        /// Gets the exception thrown when executing the action, or null if none was thrown.
        /// </summary>
        /// <value>The exception.</value>
        public Exception Exception { get; internal set; }

        /// <summary>
        /// Gets whether the call went well. Returns whether the action and all requested responses make it to the next stage.
        /// </summary>
        /// <value>Whether the call went well.</value>
        public bool IsSuccess => Result != null && Result.IsSuccess;

        /// <summary>
        /// Gets the processing start time for the request.
        /// </summary>
        /// <value>The processing start time.</value>
        public DateTime StartTime { get; internal set; }

        /// <summary>
        /// Gets the processing end time for the request.
        /// </summary>
        /// <value>The processing end time.</value>
        public DateTime EndTime { get; internal set; }

        /// <summary>
        /// Gets how long the processing lasted for the request.
        /// </summary>
        /// <value>The processing duration.</value>
        public TimeSpan Duration => EndTime - StartTime;
         
        /// <summary>
        /// Gets the message, which is a short, user-friendly message that shouldn't contain more than 300 characters.
        /// </summary>
        /// <value>The message.</value>
        public string Message => (Result != null) ? Result.Message : $"{Exception.GetType().Name}: {Exception.Message}\n{Exception.StackTrace}";

        /// <summary>
        /// The action is the only value fixed at construction; result, exception and times are
        /// filled in later by the process through the internal setters.
        /// </summary>
        internal ActionResult(IAction action)
        {
            // A null action is rejected here so that ToString and callers can rely on Action being
            // set.
            if (action == null)
                throw new ArgumentNullException(nameof(action));

            Action = action;
        }

        /// <summary>
        /// Returns the action result in a string representation of the format [Action]: [success/failure] ([Duration] seconds) - [Message]
        /// </summary>
        /// <returns>The action result represented as a string.</returns>
        public override string ToString()
        {
            // The template uses '$' as both start and end delimiter, so each $name$ is filled by
            // the Add call of the same name. A 1.5 second run renders as "action: success (1.5
            // seconds) - message".
            Template prettyPrinter = new Template("$action$: $status$ ($duration$ seconds) - $message$", '$', '$');
            prettyPrinter.Add("action", Action);
            prettyPrinter.Add("status", IsSuccess ? "success" : "failure");
            // TotalSeconds is fractional, so sub-second runs still show a nonzero duration.
            prettyPrinter.Add("duration", Duration.TotalSeconds);
            prettyPrinter.Add("message", Message);
            return prettyPrinter.Render();
        }
    }
}
