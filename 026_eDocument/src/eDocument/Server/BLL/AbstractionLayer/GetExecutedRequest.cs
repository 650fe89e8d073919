using eDocument.Server.Model.Requests;

namespace eDocument.Server.BLL.AbstractionLayer
{
    internal class GetExecutedRequest : Request
    {
        public string RefId { get; set; }
    }
}
