/*
 * Marks objects that carry a settable pattern for naming attachment files.
 */
namespace eDocument.Core.Actions
{
	public interface IAttachmentFileNamePattern
	{
		string AttachmentFilenamePattern { get; set; }
	}
}
