/*
 * Has no members of its own; validation comes entirely from Request.
 */
using eDocument.Core.Web;

namespace eDocument.Server.Model.Requests.DesignerService
{
    public class GetViewersRequest : Request
    {
        public GetViewersRequest()
        {

        }
    }
}
