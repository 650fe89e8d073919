/*
 * A response item whose data is a byte array, with file name and extension.
 */
namespace eDocument.Core.Actions
{
	public interface IAttachmentResponseItem : IResponseItem<byte[]>, IResponseItem
	{
		string FileName { get; }
		string FileExtension { get; }
	}
}
