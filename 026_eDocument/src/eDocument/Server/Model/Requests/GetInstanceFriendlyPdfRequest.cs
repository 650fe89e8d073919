/*
 * Uses the inherited instance lookup fields and validation unchanged, adding nothing.
 */
namespace eDocument.Server.Model.Requests
{
    public class GetInstanceFriendlyPdfRequest : GetInstanceDataGenericRequest
    {

    }
}
