/*
 * Returns the stored instance record for a request. GetInstance loads it into the handler's
 * Instance; when that reports false, the response goes back as it stands without Success.
 */
using eDocument.Server.Model.Requests;
using eDocument.Server.Model.Responses;

namespace eDocument.Server.BLL.AbstractionLayer
{
    internal class GetInstanceHandler : Handler<GetInstanceRequest, GetInstanceResponse>
    {
        private readonly IInstanceRepository _instanceRepository;

        public GetInstanceHandler(IInstanceRepository instanceRepository)
        {
            _instanceRepository = instanceRepository;
        }

        public override GetInstanceResponse Process(GetInstanceRequest request)
        {
            if (!GetInstance(request, _instanceRepository))
                return Response;

            Response.Instance = Instance;
            Success();

            return Response;
        }
    }
}
