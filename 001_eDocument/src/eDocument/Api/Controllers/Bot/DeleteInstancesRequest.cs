/*
 * Request body listing the reference ids of instances to delete.
 */
namespace eDocument.Api.Controllers.Bot
{
    public class DeleteInstancesRequest
    {
        public string[] RefIds { get; set; }
    }
}
