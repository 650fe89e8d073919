/*
 * Carries the reference number whose executed processes are listed.
 */
using eDocument.Server.Model.Requests;

namespace eDocument.Server.BLL.AbstractionLayer
{
    public class GetExecutedRequest : Request
    {
        public string RefId { get; set; }
    }
}
