using eDocument.Server.Model.Requests;

namespace eDocument.Server.BLL.AbstractionLayer
{
    internal class GetProcessesRequest : Request
    {
        public string FormId { get; set; }
    }
}
