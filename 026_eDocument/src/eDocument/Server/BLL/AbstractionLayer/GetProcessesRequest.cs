/*
 * Optional form id; when it is empty, all of the consumer's processes are listed.
 */
using eDocument.Server.Model.Requests;

namespace eDocument.Server.BLL.AbstractionLayer
{
    public class GetProcessesRequest : Request
    {
        public string FormId { get; set; }
    }
}
