/*
 * Renames the submit user found under the request's old username to the new username and saves it
 * by updating the whole typed DataSet that holds the row. When no row matches the old username,
 * the request fails with "user_not_found" and nothing is written.
 */
using eDocument.Server.DAL;
using eDocument.Server.DAL.Flow;
using eDocument.Server.Model.Requests;
using eDocument.Server.Model.Responses;

namespace eDocument.Server.BLL.AbstractionLayer
{
    internal sealed class ChangeInstanceOwnerHandler : Handler<ChangeInstanceOwnerRequest, ChangeInstanceOwnerResponse>
    {
        public override ChangeInstanceOwnerResponse Process(ChangeInstanceOwnerRequest request)
        {
            var submitUserService = new BLL.SubmitUser();
            var user = submitUserService.GetRowByUsername(request.OldUser.Username);
            if (user != null)
            {
                user.Username = request.NewUser.Username;
                submitUserService.Update((Model.eDocumentDataSet)user.Table.DataSet);
                Success();
            }
            else
            {
                Fail("user_not_found", request);
            }
            return Response;
        }
    }
}
