// Stand-in for the PowerShell 5 runtime: the cmdlet base classes, the session's current location, switch
// parameters, error records and the attributes a snap-in's cmdlets carry. A cmdlet's output goes to its
// CommandRuntime when a host sets one; a terminating error ends the cmdlet with its exception.
using System;
using System.Reflection;

[assembly: AssemblyVersion("3.0.0.0")]

namespace System.Management.Automation
{
    public interface ICommandRuntime
    {
        void WriteObject(object sendToPipeline);
        void WriteObject(object sendToPipeline, bool enumerateCollection);
        void WriteDebug(string text);
        void WriteVerbose(string text);
    }

    public abstract class Cmdlet
    {
        public ICommandRuntime CommandRuntime { get; set; }

        protected virtual void BeginProcessing() { }
        protected virtual void ProcessRecord() { }
        protected virtual void EndProcessing() { }

        /// <summary>
        /// With no CommandRuntime set, output, debug and verbose text are dropped; PowerShell's
        /// Cmdlet throws NotImplementedException in that case.
        /// </summary>
        public void WriteObject(object sendToPipeline) => CommandRuntime?.WriteObject(sendToPipeline);
        public void WriteObject(object sendToPipeline, bool enumerateCollection) => CommandRuntime?.WriteObject(sendToPipeline, enumerateCollection);
        public void WriteDebug(string text) => CommandRuntime?.WriteDebug(text);
        public void WriteVerbose(string text) => CommandRuntime?.WriteVerbose(text);

        public void ThrowTerminatingError(ErrorRecord errorRecord)
        {
            if (errorRecord == null) throw new ArgumentNullException(nameof(errorRecord));
            // The record's exception is thrown as it is, so its error id, category and target
            // object do not reach the caller, where PowerShell keeps the whole ErrorRecord.
            throw errorRecord.Exception;
        }
    }

    public abstract class PSCmdlet : Cmdlet
    {
        private SessionState _sessionState;
        public SessionState SessionState => _sessionState ?? (_sessionState = new SessionState());
    }

    public sealed class SessionState
    {
        public PathIntrinsics Path { get; } = new PathIntrinsics();
    }

    public sealed class PathIntrinsics
    {
        // The process's working directory stands for the session's file-system location.
        public PathInfo CurrentFileSystemLocation => new PathInfo(Environment.CurrentDirectory);
    }

    public sealed class PathInfo
    {
        internal PathInfo(string path) { Path = path; }
        public string Path { get; }
        public override string ToString() => Path;
    }

    public struct SwitchParameter
    {
        private readonly bool _isPresent;
        public SwitchParameter(bool isPresent) { _isPresent = isPresent; }
        public bool IsPresent => _isPresent;
        public static implicit operator bool(SwitchParameter switchParameter) => switchParameter._isPresent;
        public static implicit operator SwitchParameter(bool value) => new SwitchParameter(value);
    }

    public enum ErrorCategory { NotSpecified = 0 }

    public class ErrorRecord
    {
        public ErrorRecord(Exception exception, string errorId, ErrorCategory errorCategory, object targetObject)
        {
            Exception = exception ?? throw new ArgumentNullException(nameof(exception));
            FullyQualifiedErrorId = errorId;
            Category = errorCategory;
            TargetObject = targetObject;
        }

        public Exception Exception { get; }
        public string FullyQualifiedErrorId { get; }
        public ErrorCategory Category { get; }
        public object TargetObject { get; }
    }

    public static class VerbsCommon
    {
        public const string Add = "Add";
        public const string Get = "Get";
        public const string Remove = "Remove";
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class CmdletAttribute : Attribute
    {
        public CmdletAttribute(string verbName, string nounName) { VerbName = verbName; NounName = nounName; }
        public string VerbName { get; }
        public string NounName { get; }
    }

    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = true)]
    public sealed class ParameterAttribute : Attribute
    {
        public bool Mandatory { get; set; }
        public int Position { get; set; } = int.MinValue;
        public string HelpMessage { get; set; }
        public bool ValueFromPipeline { get; set; }
        public bool ValueFromPipelineByPropertyName { get; set; }
    }

    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public sealed class AliasAttribute : Attribute
    {
        public AliasAttribute(params string[] aliasNames) { AliasNames = aliasNames; }
        public string[] AliasNames { get; }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class OutputTypeAttribute : Attribute
    {
        public OutputTypeAttribute(params Type[] type) { Type = type; }
        public Type[] Type { get; }
    }

    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public sealed class ValidateNotNullOrEmptyAttribute : Attribute { }
}
