/*
 * File extensions, each with its leading dot, for binary and JSON serialized files.
 */
namespace eDocument.Server.BLL
{
	public static class SerializedFileExtensions
	{
		public const string BinaryForm = ".priroro";
		public const string JsonForm = ".json";
	}
}
