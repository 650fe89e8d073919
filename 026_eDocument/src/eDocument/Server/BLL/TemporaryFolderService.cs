/*
 * Writes an XmlDocument's OuterXml as text into the configured temporary folder, named
 * fileName.fileExtension. It returns a TemporaryFile that describes the written file, so the
 * caller can Delete it later.
 */
using System.IO.Abstractions;
using System.Xml;
using eDocument.Api.Common;

namespace eDocument.Server.BLL
{
    public class TemporaryFolderService : IApiService
    {
        private readonly IConfigurationSettings _configurationSettings;
        private readonly IFileSystem _fileSystem;

        public TemporaryFolderService(IConfigurationSettings configurationSettings, IFileSystem fileSystem)
        {
            _configurationSettings = configurationSettings;
            _fileSystem = fileSystem;
        }

        public TemporaryFile Save(XmlDocument xmlDocument, string fileName, string fileExtension)
        {
            var tempFile = new TemporaryFile(_fileSystem);
            tempFile.BaseDirectory = _configurationSettings.TemporaryFolder;
            tempFile.FilenameWithExtension = fileName + "." + fileExtension;

            // A new TemporaryFile starts with an empty relative directory, so here this check is
            // false and the file goes straight into the base folder.
            if (tempFile.HasRelativeDirectory)
            {
                _fileSystem.Directory.CreateDirectory(tempFile.BaseDirectory + tempFile.RelativeDirectory);
            }
            _fileSystem.File.WriteAllText(tempFile.BaseDirectory + tempFile.RelativeDirectory + tempFile.FilenameWithExtension, xmlDocument.OuterXml);
            return tempFile;
        }
    }
}
