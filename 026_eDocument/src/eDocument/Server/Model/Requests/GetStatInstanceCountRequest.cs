/*
 * Statistics request that uses the inherited filter and consumer ID unchanged.
 */
namespace eDocument.Server.Model.Requests
{

    public sealed class GetStatInstanceCountRequest : StatisticsServiceRequest
    {

    }

}
