/*
 * Lists consumers by sending a get-consumers request and writing each consumer from the response.
 */
using System.Management.Automation;
using eDocument.Commands.CommandService;

namespace eDocument.Commands
{
    [Cmdlet(VerbsCommon.Get, "consumer")]
    [OutputType(typeof(Consumer))]
    public class GetConsumerCommand : GetCommand<GetConsumersRequest, GetConsumersResponse, Consumer>
    {
        protected override void BeginProcessing()
        {
            InvokeService(Service.GetConsumers, () => Response.Consumers);
        }
    }
}
