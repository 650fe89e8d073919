using eDocument.Server.Model.Requests;

namespace eDocument.Server.BLL.AbstractionLayer
{
    public class EnsureTemplateRequest : Request
    {
        public string FormId { get; set; }
        public byte[] Form { get; set; }
        public string Category { get; set; }
    }
}
