/*
 * Carries one processing request for an instance. The instance and optional flow rule are fixed at
 * construction, while the mode, process ID, resume data, culture, endpoint and flags are set
 * afterwards by the caller. Validate checks the combinations that ProcessHandler relies on before
 * it resolves processes.
 */
using System;
using System.Globalization;
using eDocument.Core.Actions;
using eDocument.Model;


namespace eDocument.Server.BLL.Processing
{
    /// <summary>
    /// Used request a handling of instance
    /// </summary>
    public sealed class ProcessRequest
    {
        private readonly IInstance _instance;
        private readonly FlowRule _flowRule;
    
        public bool PersistExecutionResult { get; set; }

        /// <summary>
        /// Guid.Empty means no specific process is requested; a non-empty value cannot be combined
        /// with FlowRule.
        /// </summary>
        public Guid ProcessID { get; set; }

        public ProcessModes ProcessMode { get; set; }

        /// <summary>
        /// Required whenever ProcessMode is Resume.
        /// </summary>
        public AbortedProcess ResumeInformation { get; set; }

        public bool DryRun { get; set; }

        public IInstance Instance { get { return _instance; } }
        public FlowRule FlowRule { get { return _flowRule; } }

        public CultureInfo Culture { get; set; }

        public string EndpointName { get; set; }

        /// <summary>
        /// The flow rule may be null. The instance is required and is also checked again in
        /// Validate. Given the instance alone, it is a first run (as VapourController's Execute).
        /// </summary>
        public ProcessRequest(IInstance instance, FlowRule flowRule = null, ProcessModes processMode = ProcessModes.New)
        {
            if (instance == null) throw new ArgumentNullException("instance");

            PersistExecutionResult = true;

            this.ProcessMode = processMode;

            _instance = instance;
            _flowRule = flowRule;
        }

        public override string ToString()
        {
            return string.Format("InstanceID='{0}', ProcessMode='{1}', ProcessID='{2}', DryRun='{3}'", this.Instance != null ? Instance.Id.ToString() : "instance is null", this.ProcessMode,
                this.ProcessID, this.DryRun);
        }

        /// <summary>
        /// Examples: ProcessMode Resume with ResumeInformation null throws; ProcessID set with
        /// FlowRule null passes; both set throws; an instance whose Id is Guid.Empty throws.
        /// </summary>
        public void Validate()
        {
            if (this.Instance == null) throw new ApplicationException("ProcessRequest.Instance cannot be null.");
            if (this.Instance.Id == Guid.Empty) throw new ApplicationException("ProecessRequest.Instance.eDocumentInstanceID cannot be Guid.Empty.");
            if (this.ProcessMode == ProcessModes.Resume && this.ResumeInformation == null) throw new ApplicationException("ProecessRequest.ResumeInformation cannot be null when ProcessMode is Resume.");

            if (this.ProcessID != Guid.Empty && this.FlowRule != null)
                throw new ApplicationException(
                    "Cannot specify both ProcessID and FlowRuleName. Specify _either_ (or none).");
        }
    }
}
