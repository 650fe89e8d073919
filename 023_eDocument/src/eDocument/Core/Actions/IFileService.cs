/*
 * Declares file-system operations on directories and on file contents given as bytes.
 */
using System.IO;


namespace eDocument.Core.Actions
{
	public interface IFileService
	{
		DirectoryInfo EnsureDirectory(string path);
		void CreateFile(string file, byte[] data);
	}
}
