/*
 * Stores attachment bytes as flat files in the configured attachment folder, one file per instance
 * and attachment id, named '{instanceId}_{attachmentId}'. Every per-attachment operation builds
 * its path through GetSavePath, which refuses paths that resolve outside the folder. The
 * instance-wide DeleteFile instead removes every file whose name starts with the instance id.
 */
using System;
using System.IO;
using System.IO.Abstractions;
using System.Text;
using eDocument.Api.Common;
using eDocument.Core.Model;
using Common.Logging;

namespace eDocument.Server.BLL.AbstractionLayer
{
    public sealed class FileSystemAttachmentRepository : IAttachmentRepository, IApiService
    {
        private readonly IFileSystem _fileSystem;
        private readonly string _path;
        private static readonly ILog Log = LogManager.GetLogger(typeof(FileSystemAttachmentRepository).FullName);

        public FileSystemAttachmentRepository(IConfigurationSettings configurationSettings, IFileSystem fileSystem)
        {
            _fileSystem = fileSystem;
            _path = configurationSettings.AttachmentRepositoryFolder;
            // '//' is appended unless the folder already ends with it, so file names can be
            // concatenated directly; for example 'D:\att' becomes 'D:\att//'.
            if (!_path.EndsWith("//"))
                _path += "//";
        }

        public void SetBinary(Guid instanceId, string attachmentId, byte[] binary)
        {
            string savePath = GetSavePath(instanceId, attachmentId);

            // A null or empty array deletes the stored file instead of writing a zero-length one.
            if (binary != null && binary.Length > 0)
            {
                _fileSystem.File.WriteAllBytes(savePath, binary);
                Log.DebugFormat("Saved: {0} ", savePath);
            }
            else
            {
                _fileSystem.File.Delete(savePath);
                Log.DebugFormat("Deleted: {0} ", savePath);
            }
        }

        public byte[] GetBinary(Guid instanceId, string attachmentId)
        {
            string savePath = GetSavePath(instanceId, attachmentId);

            if (_fileSystem.File.Exists(savePath))
            {
                var ret = _fileSystem.File.ReadAllBytes(savePath);
                return ret;
            }

            return null;
        }

        public Stream GetStream(Guid instanceId, string attachmentId)
        {
            string savePath = GetSavePath(instanceId, attachmentId);
            // Returns null when the file is missing; otherwise the opened stream belongs to the
            // caller, who must dispose it.
            return _fileSystem.File.Exists(savePath) ? _fileSystem.FileStream.Create(savePath, FileMode.Open) : null;
        }

        public int DeleteFile(Guid instanceId)
        {
            string[] files = _fileSystem.Directory.GetFiles(_path, $"{instanceId}_*", SearchOption.TopDirectoryOnly);

            foreach (var file in files)
            {
                _fileSystem.File.Delete(file);
            }

            // Returns how many files were removed, which is zero when the instance has no
            // attachments.
            return files.Length;
        }

        public void DeleteFile(Guid instanceId, string attachmentId)
        {
            string savePath = GetSavePath(instanceId, attachmentId);
            _fileSystem.File.Delete(savePath);
        }

        public bool FileExists(Guid instanceId, string attachmentId)
        {
            string savePath = GetSavePath(instanceId, attachmentId);
            return _fileSystem.File.Exists(savePath);
        }

        private string GetSavePath(Guid instanceId, string attachmentId)
        {
            string fileName = GetFileName(instanceId, attachmentId);
            string savePath = _path + fileName;

            string baseFolder = _fileSystem.Path.GetFullPath(_path);
            // A trailing separator is added so the prefix test cannot match a sibling folder; for
            // example, base 'D:\att\' rejects 'D:\att2\x', which plain 'D:\att' would accept.
            if (!baseFolder.EndsWith(Path.DirectorySeparatorChar.ToString()) && !baseFolder.EndsWith(Path.AltDirectorySeparatorChar.ToString()))
                baseFolder += Path.DirectorySeparatorChar;

            string fullPath = _fileSystem.Path.GetFullPath(savePath);
            // Both paths are fully resolved before they are compared, so an attachment id such as
            // '..\x' that climbs out of the folder throws ArgumentException. The unresolved path
            // is the one returned.
            if (!fullPath.StartsWith(baseFolder, StringComparison.OrdinalIgnoreCase))
                throw new ArgumentException("Attachment path is outside the attachment folder.", nameof(attachmentId));

            return savePath;
        }

        private static string GetFileName(Guid instanceId, string attachmentId)
        {
            var sb = new StringBuilder(3);
            sb.Append(instanceId);
            sb.Append("_");
            sb.Append(attachmentId);
            return sb.ToString();
        }
    }
}
