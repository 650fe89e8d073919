// Stand-in for COM Scripting.FileSystemObject (Windows Script Runtime): only the members that
// vellaVio.HandleXMLPDF calls, handing the work on to System.IO.
namespace Scripting
{
    public class FileSystemObject
    {
        public bool FileExists(string FileSpec)
        {
            return System.IO.File.Exists(FileSpec);
        }
    }
}
