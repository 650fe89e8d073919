/*
 * Declares the asynchronous calls of the service client: each takes one request object and returns
 * a task of its matching response type.
 */
using System.Threading.Tasks;

namespace eDocument.Public360
{
    public interface ISifService
    {
        Task<CreateCaseResponse> CreateCase(CreateCaseRequest request);
        /// <summary>
        /// The returned response carries a FileReference string for the uploaded file.
        /// </summary>
        Task<UploadFileResponse> UploadFile(UploadFileRequest uploadFileRequest);
        Task<DocumentOperationResponse> CreateDocument(CreateDocumentRequest createDocumentRequest);
        Task<SynchronizePrivatePersonResponse> SynchronizePrivatePerson(SynchronizePrivatePersonRequest request);
        Task<SynchronizeEnterpriseResponse> SynchronizeEnterprise(SynchronizeEnterpriseRequest request);
        Task<GetEnterprisesResponse> GetEnterprises(GetEnterprisesRequest request);
        Task<GetPrivatePersonsResponse> GetPrivatePersons(GetPrivatePersonsRequest request);
    }
}
