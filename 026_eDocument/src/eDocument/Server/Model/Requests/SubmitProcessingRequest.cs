/*
 * Request carrying a process DSL string, a model string and form bytes.
 */
namespace eDocument.Server.Model.Requests
{
    public class SubmitProcessingRequest : Request
    {
        public string ProcessDsl { get; set; }
        public string Model { get; set; }
        public byte[] Form { get; set; }
    }
}
