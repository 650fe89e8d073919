/*
 * Base cmdlet adding format-string overloads: a terminating error with id "-1" and no category, a
 * formatted single output string, and formatted debug text.
 */
using System;
using System.Management.Automation;

namespace eDocument.Commands
{
    public abstract class Command : PSCmdlet
    {
        protected virtual void ThrowTerminatingError(string format, params string[] args)
        {
            ThrowTerminatingError(new ErrorRecord(new Exception(string.Format(format, args)), "-1", ErrorCategory.NotSpecified, null));
        }

        protected virtual void WriteObject(string format, params string[] args)
        {
            // The cast to object selects PSCmdlet's WriteObject rather than this overload, which
            // would call itself.
            WriteObject((object) string.Format(format, args));
        }

        protected virtual void WriteDebug(string format, params object[] args)
        {
            base.WriteDebug(string.Format(format, args));
        }
    }
}
