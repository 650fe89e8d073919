/*
 * Request body for opening a message thread with its first message.
 */
namespace eDocument.Api.Controllers
{
	public class CreateMessageThreadRequest
	{
		public string SectionId { get; set; }
		public string ContainerId { get; set; }
		public string MessageBody { get; set; }
	}
}
