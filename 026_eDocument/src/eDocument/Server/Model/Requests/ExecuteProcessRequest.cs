/*
 * Names a process to run on an instance; validation requires credentials and a non-empty
 * InstanceID.
 */
using System;

namespace eDocument.Server.Model.Requests
{
    // ReSharper disable once ClassNeverInstantiated.Global
    public sealed class ExecuteProcessRequest : Request
    {
        public Guid InstanceID { get; set; }
        public Guid ProcessID { get; set; }

        public override ValidateResult Validate()
        {
            var b = base.Validate();
            if (!b.IsValid)
            {
                return b;
            }
            switch (true)
            {
                // ProcessID is never checked, so a request with an empty ProcessID still
                // validates.
                case true when InstanceID == Guid.Empty:
                    return new ValidateResult(false, "ExecuteProcess.InstanceID cannot be Guid.Empty.");
                default:
                    return new ValidateResult(true, string.Empty);
            }
        }
    }
}
