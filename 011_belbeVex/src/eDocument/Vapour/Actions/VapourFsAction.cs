/*
 * Writes response items as files under a directory built from the context's base path and the
 * configured "path" property, and can later delete what it wrote. JsonDeserialize sets the path
 * and file-name pattern. ProcessItemAsync then resolves and creates the directory, builds the file
 * name with placeholders filled in, and hands the item to a save method chosen by its exact
 * runtime type. Each save method records the new file's path in a list. Rollback deletes every
 * recorded file that still exists, across all items this instance has handled.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Abstractions;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using Autofac;
using Common.Logging;
using eDocument.Core;
using eDocument.Core.Actions;
using Newtonsoft.Json.Linq;

namespace eDocument.Vapour.Actions
{
    public class VapourFsAction: VapourAction<byte[]>, IRollbackAction
    {
        private readonly IFileSystem _fileSystem;
        /// <summary>
        /// Set from the "path" property; GetPath rewrites it in place with a trailing separator.
        /// </summary>
        private string _actionPath;
        private string _filenamePattern;
        /// <summary>
        /// Paths in creation order for Rollback; nothing shown clears it, so it grows across items.
        /// </summary>
        private readonly List<string> _savedFiles = new List<string>();
        /// <summary>
        /// Holds AddLog text for the current item only; cleared at the start of ProcessItemAsync
        /// and returned as the success message.
        /// </summary>
        private readonly StringBuilder _log = new StringBuilder();
        private static readonly ILog Log = LogManager.GetLogger<VapourFsAction>();

        public VapourFsAction(IFileSystem fileSystem)
        {
            _fileSystem = fileSystem;
        }

        /// <summary>
        /// Appends the platform separator when missing, e.g. on Windows "D:\data" becomes
        /// "D:\data\"; a null path throws because EndsWith is called on it.
        /// </summary>
        private static string EnsureTrailingPathSeparator(string path)
        {
            if (!path.EndsWith(Path.DirectorySeparatorChar.ToString()))
                path += Path.DirectorySeparatorChar.ToString();

            return path;
        }

        /// <summary>
        /// Fixed placeholders take the instance RefId or template FormId first. The rest goes to
        /// the context only when both brace characters remain. Example: "{ref}_{formId}.xml" with
        /// RefId "A1" and FormId "F7" becomes "A1_F7.xml", and the context is never called.
        /// </summary>
        private async Task<string> Replace(string s, IActionContext context)
        {
            if (string.IsNullOrWhiteSpace(s))
                return s;

            s = s.Replace("{belbeVexInstance.ReferenceNumber}", context.Instance.RefId);
            s = s.Replace("{ref}", context.Instance.RefId);
            s = s.Replace("{refId}", context.Instance.RefId);
            s = s.Replace("{refid}", context.Instance.RefId);
            s = s.Replace("{formId}", context.Template.FormId);
            s = s.Replace("{formid}", context.Template.FormId);
            
            // Checks only that both characters occur somewhere, not that they form a pair.
            // "{File.Extension}" also triggers this call, because Replace runs before
            // ReplaceExtension.
            if (s.Contains("{") && s.Contains("}"))
            {
                s = await context.GetReplacedText(s).ConfigureAwait(false);
            }
        
            return s;
        }

        /// <summary>
        /// Only the "{File.Extension}" token is substituted; a pattern without it keeps its literal
        /// extension.
        /// </summary>
        private static string ReplaceExtension(string s, string ext)
        {
            if (string.IsNullOrWhiteSpace(s))
                return s;
            if (s.Contains("{File.Extension}"))
                s = s.Replace("{File.Extension}", ext);

            return s;
        }

        public override async Task<Result> ProcessItemAsync(IResponseItem<byte[]> item, IActionContext context)
        {
            _log.Clear();
            var path = await GetPath(context).ConfigureAwait(false);
            // Attachments are named from their own metadata, so filenamePattern is not required
            // for them; GetPathAndFilename would throw if it were missing.
            var pathAndFilename = item.GetType() == typeof(AttachmentResponseItem)
                ? null
                : await GetPathAndFilename(context, path).ConfigureAwait(false);

            // Exact type comparisons, so a subclass of any of these item types reaches the
            // exception below.
            if (item.GetType() == typeof(XmlResponseItem))
            {
                await SaveXml(item as ResponseItem, pathAndFilename).ConfigureAwait(false);
            }
            else if (item.GetType() == typeof(PdfResponseItem))
            {
                await SavePdf(item as PdfResponseItem, pathAndFilename).ConfigureAwait(false);
            }
            else if (item.GetType() == typeof(AttachmentResponseItem))
            {
                await SaveAttachment((AttachmentResponseItem)item, context, path).ConfigureAwait(false);
            }
            else if (item.GetType() == typeof(JsonResponseItem))
            {
                await SaveJson((JsonResponseItem)item, pathAndFilename).ConfigureAwait(false);
            }
            else
            {
                throw new Exception("Unsupported responseItem: '" + item.GetType().FullName + "'");
            }

            return Result.Success(_log.ToString());
        }

        private async Task<string> GetPathAndFilename(IActionContext context, string path)
        {
            if (string.IsNullOrWhiteSpace(_filenamePattern))
                throw new Exception("Missing action-property: filenamePattern");

            // The path has already been through Replace in GetPath, so its text passes through
            // Replace a second time here together with the pattern.
            var pathAndFilename = path + _filenamePattern;
            pathAndFilename = await Replace(pathAndFilename, context).ConfigureAwait(false);
            return pathAndFilename;
        }

        /// <summary>
        /// A relative or empty action path is appended to the base path, and a rooted one is used
        /// alone. Example: BasePath "D:\data", path "out\{ref}" and RefId "A1" give
        /// "D:\data\out\A1\". The directory is created as a side effect.
        /// </summary>
        private async Task<string> GetPath(IActionContext context)
        {
            var basePath = EnsureTrailingPathSeparator(context.BasePath);

            if (!string.IsNullOrWhiteSpace(_actionPath))
                _actionPath = EnsureTrailingPathSeparator(_actionPath);

            // Null or blank action path counts as not rooted, so the base path alone is used.
            var useBasePath = !IsPathRooted(_actionPath);
            string path = useBasePath ? basePath + _actionPath : _actionPath;

            path = await Replace(path, context).ConfigureAwait(false);

            if (!_fileSystem.Directory.Exists(path))
            {
                _fileSystem.Directory.CreateDirectory(path);
                Log.Debug("Created directory " + path);
            }

            // Applied again because the replaced text may no longer end in a separator, and
            // callers concatenate file names directly onto this result.
            path = EnsureTrailingPathSeparator(path);
            return path;
        }

        /// <summary>
        /// "\\server\share" counts as rooted. A single leading backslash counts as not rooted, so
        /// such a path is appended to the base path. Everything else follows Path.IsPathRooted.
        /// </summary>
        private static bool IsPathRooted(string actionPath)
        {
            if (string.IsNullOrWhiteSpace(actionPath))
                return false;

            if (actionPath.StartsWith(@"\\"))
                return true;

            if (actionPath.StartsWith(@"\")) // root of the current drive
                return false;

            return Path.IsPathRooted(actionPath);
        }

        private async Task SaveAttachment(AttachmentResponseItem item, IActionContext context, string path)
        {
            Log.Debug("Found attachment: " + item.Meta.FilePersistedAs);
            var pathAndFilenameForAttachment = path + item.Meta.FilePersistedAs;
            pathAndFilenameForAttachment = await Replace(pathAndFilenameForAttachment, context).ConfigureAwait(false);
            // Runs after placeholder replacement, so a name such as "..\x.txt" or one that expands
            // into such a name is rejected before any file is created.
            VerifyInsideDirectory(path, pathAndFilenameForAttachment);

            // File.Create overwrites an existing file. The path is recorded before the copy, so a
            // failed copy still leaves it for Rollback.
            using (var fs = _fileSystem.File.Create(pathAndFilenameForAttachment))
            {
                _savedFiles.Add(pathAndFilenameForAttachment);
                await item.CopyToStreamAsync(fs).ConfigureAwait(false);
                await fs.FlushAsync().ConfigureAwait(false);

                AddLog($"Saved attachment to '{pathAndFilenameForAttachment}'");
            }
        }

        /// <summary>
        /// Compares fully resolved paths without regard to case. The trailing separator on the
        /// directory stops "D:\out2\f" from passing as inside "D:\out".
        /// </summary>
        private void VerifyInsideDirectory(string directory, string filePath)
        {
            var fullDirectory = EnsureTrailingPathSeparator(_fileSystem.Path.GetFullPath(directory));
            var fullPath = _fileSystem.Path.GetFullPath(filePath);
            if (!fullPath.StartsWith(fullDirectory, StringComparison.OrdinalIgnoreCase))
                throw new Exception($"Attachment file name '{filePath}' leads outside of '{directory}'");
        }

        private void AddLog(string text)
        {
            Log.Debug(text);
            // Entries are appended without a separator; each save method adds one entry per item.
            _log.Append(text);
        }

        private async Task SaveXml(ResponseItem item, string pathAndFilename)
        {
            var xmlPath = ReplaceExtension(pathAndFilename, "xml");

            // CreateText returns a writer, but the item writes its bytes to the underlying stream,
            // bypassing the writer's encoding.
            using (var fs = _fileSystem.File.CreateText(xmlPath))
            {
                _savedFiles.Add(xmlPath);
                await item.CopyToStreamAsync(fs.BaseStream).ConfigureAwait(false);
                await fs.FlushAsync().ConfigureAwait(false);
                AddLog($"Saved XML to '{xmlPath}'");
            }
        }

        private async Task SavePdf(PdfResponseItem item, string pathAndFilename)
        {
            var pdfPath = ReplaceExtension(pathAndFilename, "pdf");

            using (var fs = _fileSystem.File.Create(pdfPath))
            {
                _savedFiles.Add(pdfPath);
                await item.CopyToStreamAsync(fs).ConfigureAwait(false);
                await fs.FlushAsync().ConfigureAwait(false);
                AddLog($"Saved PDF to '{pdfPath}'");
            }
        }

        private async Task SaveJson(JsonResponseItem item, string pathAndFilename)
        {
            var jsonPath = ReplaceExtension(pathAndFilename, "json");

            using (var fs = _fileSystem.File.Create(jsonPath))
            {
                _savedFiles.Add(jsonPath);
                await item.CopyToStreamAsync(fs).ConfigureAwait(false);
                await fs.FlushAsync().ConfigureAwait(false);
                AddLog($"Saved JSON to '{jsonPath}'");
            }
        }

        /// <summary>
        /// Each deletion failure is logged and does not stop the loop. The list is not cleared, and
        /// created directories are left in place.
        /// </summary>
        public Task Rollback()
        {
            foreach (var s in _savedFiles)
            {
                try
                {
                    if (_fileSystem.File.Exists(s))
                    {
                        Log.Info("Deleting file " + s);
                        _fileSystem.File.Delete(s);
                        Log.Debug("Deleted file " + s);
                    }
                }
                catch (Exception e)
                {
                    Log.Error($"Failed to delete {s}: {e.Message}", e);
                }
            }
            return Task.CompletedTask;
        }

        public override JObject JsonSerialize()
        {
            return null;
        }

        public override void JsonDeserialize(JObject properties)
        {
            // A missing key yields null; a null filenamePattern makes every non-attachment item
            // throw in GetPathAndFilename.
            _actionPath = properties.Value<string>("path");
            _filenamePattern = properties.Value<string>("filenamePattern");
        }
        

        public override Task<Result> InitAsync(IActionContext context)
        {
            return Task.FromResult(Result.Ok);
        }

        /// <summary>
        /// All file work happens per item in ProcessItemAsync, so nothing is left to do here.
        /// </summary>
        public override Task<Result> ExecuteAsync(IActionContext context)
        {
            return Task.FromResult(Result.Ok);
        }
    }
}
