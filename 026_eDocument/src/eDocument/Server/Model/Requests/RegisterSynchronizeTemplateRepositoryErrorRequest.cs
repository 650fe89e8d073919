/*
 * Reports a template synchronization failure: exception message and stack trace plus assembly name
 * and file version.
 */
namespace eDocument.Server.Model.Requests
{
    // ReSharper disable once ClassNeverInstantiated.Global
    public sealed class RegisterSynchronizeTemplateRepositoryErrorRequest : Request
    {
        public string AssemblyFileVersion { get; set; }
        public string ExceptionMessage { get; set; }
        public string ExceptionStackTrace { get; set; }
        public string AssemblyFullName { get; set; }
    }

}
