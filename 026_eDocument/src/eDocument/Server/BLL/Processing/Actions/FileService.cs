/*
 * Creates directories and writes a byte array to a new file, truncating any existing file with
 * that name.
 */
using System.IO;
using eDocument.Core.Actions;

namespace eDocument.Server.BLL.Processing.Actions {
	internal class FileService : IFileService {
		public DirectoryInfo EnsureDirectory( string path )
			=> Directory.CreateDirectory( path );

		public void CreateFile( string file, byte[] data ) {
			var writer = File.Create( file );
			writer.Write( data, 0, data.Length );
			writer.Flush();
			writer.Close();
		}
	}
}
