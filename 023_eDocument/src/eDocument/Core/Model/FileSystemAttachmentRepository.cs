/*
 * Stores e-document attachments as flat files in one storage folder, naming each file from the
 * instance GUID and the attachment id, plus an optional field id. Every read, write and delete
 * gets its path from GetSavePath, which joins the folder with the file name and rejects any result
 * that does not resolve directly inside that folder. Base64 text and raw bytes use the same
 * two-part file name, so SetBinaryAsBase64 and SetBinary overwrite each other's file.
 * Instance-wide deletion finds files by the "{guid}_" prefix, so it removes both two-part and
 * three-part names. Reads of a missing file return null or false instead of throwing.
 */
namespace eDocument.Core.Model
{
    using System;
    using System.IO;
    using System.Text;

    using Brevity;
    using global::Common.Logging;

    public class FileSystemAttachmentRepository : IAttachmentRepository
    {
        #region Constants and Fields

        /// <summary>
        /// Storage folder with a trailing "/" added in the constructor, so GetSavePath can append a
        /// file name by plain concatenation.
        /// </summary>
        private readonly string _path;
        private static readonly ILog Log = LogManager.GetLogger(typeof(FileSystemAttachmentRepository).FullName);

        #endregion

        #region Constructors and Destructors
        
        /// <param name="path">Path to the files storage, typically ~/App_Data</param>
        public FileSystemAttachmentRepository(string path) {
            // Null or empty is rejected before any path can be built from it.
            if (string.IsNullOrEmpty(path)) {
                throw new ArgumentException("Path cannot be null or empty", "path");
            }
            _path = path.EnsureTrailing("/");
        }
        #endregion
        #region Public methods

        public void SetBinaryAsBase64(Guid eDocumentInstanceID, string attachmentId, string base64binary) {
            var savePath = GetSavePath(eDocumentInstanceID, attachmentId);

            // Blank or whitespace-only text removes the file, matching SetBinary's handling of
            // null.
            if (!String.IsNullOrWhiteSpace(base64binary)) {
                // false overwrites any existing file. GetBinaryAsBase64 reads it back with
                // Encoding.Default, which decodes base64's ASCII characters the same as the
                // writer's encoding.
                var sw = new StreamWriter(savePath, false);
                sw.Write(base64binary);
                sw.Flush();
                sw.Close();
                Log.DebugFormat("Saved: {0} ", savePath);
            } else {
                File.Delete(savePath);
                Log.DebugFormat("Deleted: {0} ", savePath);
            }
        }

        public string GetBinaryAsBase64(Guid eDocumentInstanceID, string attachmentId) {
            string result = null;
            var savePath = GetSavePath(eDocumentInstanceID, attachmentId);
            // A missing file leaves result null, so callers can't tell it apart from never having
            // saved anything.
            if (File.Exists(savePath)) {
                var sr = new StreamReader(savePath, Encoding.Default);
                result = sr.ReadToEnd();
                sr.Close();
            }
            return result;
        }

        public byte[] GetBinary(Guid eDocumentInstanceID, string attachmentId)
        {
            var savePath = GetSavePath(eDocumentInstanceID, attachmentId);

            if (File.Exists(savePath))
            {
                // The file is copied into memory and its handle is closed before the byte array is
                // returned.
                using (var stream = new MemoryStream())
                {
                    using (var fs = File.OpenRead(savePath))
                    {
                        fs.CopyTo(stream);
                    }
                    return stream.ToArray();
                }
            }
            
            return null;
        }

        public bool FileExists(Guid eDocumentInstanceID, string attachmentId, string multiFileId = null) {
            // A multiFileId selects the three-part name "{guid}_{attachmentId}_{multiFileId}", and
            // null selects the two-part name.
            var savePath = multiFileId == null ? GetSavePath(eDocumentInstanceID, attachmentId) : GetSavePath(eDocumentInstanceID, attachmentId, multiFileId);
            return File.Exists(savePath);
        }

        /// <summary>
        /// A two-argument call binds to this overload rather than the optional-parameter one, and
        /// it forwards with null.
        /// </summary>
        public bool FileExists(Guid instanceId, string attachmentId) {
            return FileExists(instanceId, attachmentId, null);
        }

        /// <summary>
        /// Writes the attachment as the file GetBinary and GetStream read; null removes it.
        /// </summary>
        public void SetBinary(Guid instanceId, string attachmentId, byte[] binary) {
            var savePath = GetSavePath(instanceId, attachmentId);
            if (binary != null) {
                File.WriteAllBytes(savePath, binary);
                Log.DebugFormat("Saved: {0} ", savePath);
            } else {
                File.Delete(savePath);
                Log.DebugFormat("Deleted: {0} ", savePath);
            }
        }

        /// <summary>
        /// Deletes every attachment file of the instance; returns how many were deleted.
        /// </summary>
        public int DeleteFile(Guid instanceId) {
            if (!Directory.Exists(_path)) return 0;
            // The pattern "{guid}_*" matches every file of this instance. For an instance G, it
            // matches "G_photo" and "G_photo_f1" but no file of another GUID. The returned count
            // is the number of files found.
            var files = Directory.GetFiles(_path, instanceId + "_*");
            foreach (var file in files) {
                File.Delete(file);
                Log.DebugFormat("Deleted: {0} ", file);
            }
            return files.Length;
        }

        public void DeleteFile(Guid instanceId, string attachmentId) {
            var savePath = GetSavePath(instanceId, attachmentId);
            // There is no existence check first, because File.Delete does not throw for a missing
            // file.
            File.Delete(savePath);
            Log.DebugFormat("Deleted: {0} ", savePath);
        }

        #endregion
        #region Streaming methods

        /// <summary>
        /// Returns file stream to the file associated with specified e-document and attachment id.
        /// Returns null if file doesn't exist.
        /// </summary>
        /// <returns>File stream to the file associated with provided arguments or null if the file doesn't exist.</returns>
        public Stream GetStream(Guid eDocumentInstanceID, string attachmentId) {
            var savePath = GetSavePath(eDocumentInstanceID, attachmentId);

            return File.Exists(savePath) ? File.OpenRead(savePath) : null;
        }

        /// <summary>
        /// Returns file stream to the file associated with specified e-document, attachment and field id.
        /// Returns null if file doesn't exist.
        /// </summary>
        /// <returns>File stream to the file associated with provided arguments or null if the file doesn't exist.</returns>
        public Stream GetStream(Guid eDocumentInstanceID, string attachmentId, string fieldId) {
            // fieldId forms the same three-part name that FileExists builds from multiFileId.
            var savePath = GetSavePath(eDocumentInstanceID, attachmentId, fieldId);

            return File.Exists(savePath) ? File.OpenRead(savePath) : null;
        }
        #endregion

        #region Helper methods

        protected string GetSavePath(Guid eDocumentInstanceID, string attachmentID) {
            var fileName = GetFileName(eDocumentInstanceID, attachmentID);

            var result = _path + fileName;

            return EnsureInStorageFolder(result);
        }

        protected string GetSavePath(Guid eDocumentInstanceID, string attachmentID, string fieldId) {
            var fileName = GetFileName(eDocumentInstanceID, attachmentID, fieldId);

            var result = _path + fileName;

            return EnsureInStorageFolder(result);
        }

        /// <summary>
        /// Resolves both paths to full form and compares the file's parent directory with the
        /// storage folder, ignoring case. An id such as "../x" or "sub/x" gives a different parent
        /// and throws ArgumentException. Trailing separators are trimmed, so "C:\data\" and
        /// "C:\data" count as equal.
        /// </summary>
        private string EnsureInStorageFolder(string path) {
            var separators = new[] { Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar };
            var storageDirectory = Path.GetFullPath(_path).TrimEnd(separators);
            var fileDirectory = (Path.GetDirectoryName(Path.GetFullPath(path)) ?? string.Empty).TrimEnd(separators);
            if (!string.Equals(fileDirectory, storageDirectory, StringComparison.OrdinalIgnoreCase)) {
                throw new ArgumentException("Attachment file must be located directly in the storage folder");
            }
            return path;
        }

        protected string GetSaveDirectory() {
            return _path;
        }

        protected string GetFileName(Guid eDocumentInstanceID, string attachmentID) {
            // The 3 is only the builder's starting capacity; it grows to fit the whole name.
            var result = new StringBuilder(3);
            result.Append(eDocumentInstanceID).Append("_").Append(attachmentID);
            return result.ToString();
        }

        protected string GetFileName(Guid eDocumentInstanceID, string attachmentID, string fieldId) {
            var result = new StringBuilder(3);
            result.Append(eDocumentInstanceID).Append("_").Append(attachmentID).Append("_").Append(fieldId);
            return result.ToString();
        }
        #endregion
    }
}
