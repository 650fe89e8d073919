/*
 * Writes each response item's bytes to a file in a directory resolved from the action's parameters
 * and the processing context. The constructor sets default name patterns, which
 * ActionPropertyService or JsonDeserialize may later overwrite along with Path. Init(context) must
 * run before ProcessItem: it resolves placeholders in the path into actualPath, checks that field
 * values keep the path under its literal prefix, creates the directory and ends the path with a
 * backslash. ProcessItem then builds a file name for each item from the matching pattern, rejects
 * names that leave actualPath, and writes the data.
 */
namespace eDocument.Server.BLL.Processing.Actions
{
    using eDocument.Api.Common;
    using eDocument.Core.Actions;
    using eDocument.Core.Dsl;
    using Newtonsoft.Json.Linq;
    using global::Common.Logging;
    using System.IO.Abstractions;
    using System.Threading.Tasks;
    using Result = eDocument.Core.Actions.Result;

    [ActionAttribute(
        Caption = "Lagre til filsystem", IsSendAction = true, ActionTypeID = "70F23851-A942-4E7C-B00A-1E21E1A8899E")]
    [Dsl("save")]
    public class FileSystemSendAction : Action<byte[]>, IVapourAction, IActionAsync, IAction, IJsonSerializableAction, IAttachmentFileNamePattern
    {
        private static readonly ILog Log = LogManager.GetLogger(typeof(FileSystemSendAction).FullName);
        /// <summary>
        /// These ids tie the properties below to their Parameter rows through
        /// ActionPropertyAttribute.ParameterID.
        /// </summary>
        private const string PARAMETERID_FILENAMEPATTERN = "42F23851-A942-4E7C-B00A-1E21E1A8899E";
        private const string PARAMETERID_FILEPATH = "9F02B85D-03F2-4fd8-8A4F-209FE4D0DCC6";
        private const string PARAMETERID_ATTACHMENTFILENAMEPATTERN = "63F23851-A942-4E7C-B00A-1E21E1A8899E";
        private string _path;
        private string filenamePattern;
        private string attachmentFilenamePattern;
        /// <summary>
        /// Directory resolved by Init(context), ending in a backslash; ProcessItem prepends it to
        /// every file name, so it stays null until Init has run.
        /// </summary>
        private string actualPath;
        private readonly IFileSystem _fileSystem;
        private readonly IConfigurationSettings _configurationSettings;

        [ActionProperty(ParameterID = PARAMETERID_FILENAMEPATTERN, Order = 2, IsRequired = true, Description = "The Filename pattern to use when saving the ResponseItems to disk.", DefaultValue = "{eDocumentInstance.ReferenceNumber}.{File.Extension}")]
        public string FilenamePattern
        {
            get { return filenamePattern; }
            set { filenamePattern = value; }
        }

        [ActionProperty(ParameterID = PARAMETERID_ATTACHMENTFILENAMEPATTERN, Order = 2, IsRequired = true, DefaultValue = "{eDocumentInstance.ReferenceNumber}_{File.Name}.{File.Extension}")]
        public string AttachmentFilenamePattern
        {
            get { return attachmentFilenamePattern; }
            set { attachmentFilenamePattern = value; }
        }

        [ActionProperty(ParameterID = PARAMETERID_FILEPATH, Order = 1, IsRequired = true)]
        [Dsl("to")]
        public string Path
        {
            get
            {
                return _path;
            }

            set
            {
                _path = value;
            }
        }

        public FileSystemSendAction(IFileSystem fileSystem, IConfigurationSettings configurationSettings)
        {
            // Defaults are set before the dependencies are assigned; the parameterless Init
            // touches only the pattern fields and the CreateDirectory flag.
            Init();
            _fileSystem = fileSystem;
            _configurationSettings = configurationSettings;
        }

        private void Init()
        {
            CreateDirectory = true;
            // The default main pattern becomes
            // "{FormID}_{eDocumentInstance.ReferenceNumber}.{File.Extension}", and GetFilename
            // resolves its tokens later.
            filenamePattern = string.Format("{0}_{1}.{2}", "{FormID}", "{eDocumentInstance.ReferenceNumber}", "{File.Extension}");
            attachmentFilenamePattern = string.Format("{0}_{1}_{2}.{3}", "{FormID}", "{eDocumentInstance.ReferenceNumber}", "{File.Name}", "{File.Extension}");
        }

        /// <summary>
        /// Initializes the specified context.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <returns>Result.</returns>
        public override Result Init(IActionContext context)
        {
            // A Path set from parameters or JSON takes precedence; otherwise the path is built as
            // the configured folder, then the invoking consumer id, a backslash and the template's
            // form id.
            bool pathIsParameter = !string.IsNullOrEmpty(_path);
            if (!pathIsParameter)
            {
                if (!string.IsNullOrEmpty(context.Template.FormId))
                {
                    _path = _configurationSettings.FileSystemDirectoryFolder + context.InvokerConsumer.Id.ToString() + "\\" + context.Template.FormId;
                }
                else
                {
                    return Result.Failed(ERROR_NEITHERFILESYSTEMID_NOR_PATH_SPECIFIED);
                }
            }


            // Checked before any path work, so a missing pattern fails without creating
            // directories.
            if (string.IsNullOrEmpty(filenamePattern))
            {
                return new Result(false, ERROR_FILENAMEPATTERN_MISSING);
            }

            actualPath = _path;
            var actionTextReplacer = new ActionTextReplacer();
            var prepath = actualPath;
            // Context placeholders are resolved before the rooted check, so they can produce an
            // absolute path; field values are resolved after it and must stay below that path.
            var resolvedPath = actionTextReplacer.Replace(actualPath, context);
            // Rootedness is decided before field values are substituted, so only context
            // placeholders and the literal text decide whether the configured folder is prefixed.
            bool resolvedIsRooted = System.IO.Path.IsPathRooted(resolvedPath);
            actualPath = actionTextReplacer.ReplaceWithFieldValues(resolvedPath, context, false);

            if (prepath != actualPath)
                Log.DebugFormat("Found placeholders in path: '{0}' -> '{1}'", prepath, actualPath);

            if (!resolvedIsRooted)
            {
                // Both strings get the same prefix, so the containment check below compares like
                // with like.
                actualPath = _configurationSettings.FileSystemDirectoryFolder + actualPath;
                resolvedPath = _configurationSettings.FileSystemDirectoryFolder + resolvedPath;
            }

            // A '{' left after context replacement marks a field placeholder. Example: resolved
            // D:\out\{Dept}\x gives base D:\out\; a field value of ..\.. turns the final path into
            // D:\x, which is outside that base, so Init fails.
            int fieldPlaceholder = resolvedPath.IndexOf('{');
            if (fieldPlaceholder >= 0 && !IsWithinDirectory(actualPath, resolvedPath.Substring(0, fieldPlaceholder)))
            {
                return Result.Failed(string.Format("The path '{0}' resolves to a location outside its configured folder.", actualPath));
            }

            if (CreateDirectory)
            {
                // CreateDirectory is set to true by the parameterless Init; any exception while
                // creating the folder becomes a failed result naming the path.
                try
                {
                    EnsureDirectory();
                }
                catch
                {
                    return new Result(false, string.Format("The path [{0}] does not exist, and an exception occured while trying to create it.", actualPath));
                }
            }

            // The trailing backslash lets ProcessItem append a bare file name.
            if (actualPath != null && !actualPath.EndsWith("\\")) actualPath += "\\";
            return Result.Success("Resolved path: " + actualPath);
        }

        const string ERROR_FILENAMEPATTERN_MISSING = "The FilenamePattern parameter was not found or initially set.";
        const string ERROR_NEITHERFILESYSTEMID_NOR_PATH_SPECIFIED = "Neither the FileSystemDirectoryID nor the Path parameter was found, nor a FormID on the template. Supply either.";

        protected void EnsureDirectory()
        {
            // Goes through the injected file-system abstraction, whose CreateDirectory mirrors
            // Directory.CreateDirectory: it creates missing parents and leaves an existing folder
            // alone.
            _fileSystem.Directory.CreateDirectory(actualPath);
        }

        protected bool CreateDirectory { get; set; }

        /// <summary>
        /// Processes the item.
        /// </summary>
        /// <param name="responseItem">The response item whose data is saved to the resolved path.</param>
        /// <param name="context">The context.</param>
        /// <returns>Result.</returns>
        public override Task<Result> ProcessItem(IResponseItem<byte[]> responseItem, IActionContext context)
        {
            byte[] data = responseItem.GetData(context);
            string filename = GetFilename(responseItem, context);

            // actualPath ends with a backslash after Init, so plain concatenation forms the full
            // file path.
            string filepath = actualPath + filename;

            // The file name comes from patterns and field values, so it may contain separators or
            // '..'; the normalized full path must still begin with actualPath.
            if (!IsWithinActualPath(filepath))
            {
                return Task.FromResult<Result>(Result.Failed(string.Format("The file name '{0}' resolves to a location outside the path '{1}'.", filename, actualPath)));
            }

            // WriteAllBytes replaces any existing file of the same name.
            _fileSystem.File.WriteAllBytes(filepath, data);
            return Task.FromResult<Result>(Result.Success("Saved to: '" + filepath + "'"));
        }

        private bool IsWithinDirectory(string path, string directoryPrefix)
        {
            try
            {
                // Only the part up to and including the last separator counts as the base
                // directory; a prefix without any separator falls back to the current directory.
                int separator = directoryPrefix.LastIndexOfAny(new[] { '\\', '/' });
                string basePath = GetFullDirectoryPath(separator >= 0 ? directoryPrefix.Substring(0, separator + 1) : ".");
                // Both sides are normalized with a trailing separator, so D:\out2\ does not count
                // as inside D:\out\; the comparison ignores case.
                return GetFullDirectoryPath(path).StartsWith(basePath, System.StringComparison.OrdinalIgnoreCase);
            }
            catch (System.Exception)
            {
                // Any failure to normalize a path, such as illegal characters, counts as outside.
                return false;
            }
        }

        private bool IsWithinActualPath(string filepath)
        {
            // Without an actualPath, the current directory is the base.
            string basePath = GetFullDirectoryPath(string.IsNullOrEmpty(actualPath) ? "." : actualPath);
            string fullPath = _fileSystem.Path.GetFullPath(filepath);
            return fullPath.StartsWith(basePath, System.StringComparison.OrdinalIgnoreCase);
        }

        private string GetFullDirectoryPath(string path)
        {
            string fullPath = _fileSystem.Path.GetFullPath(path);
            if (!fullPath.EndsWith(System.IO.Path.DirectorySeparatorChar.ToString()))
            {
                fullPath += System.IO.Path.DirectorySeparatorChar;
            }

            return fullPath;
        }

        protected virtual string GetFilename(IResponseItem responseItem, IActionContext context)
        {
            string filenamePattern;
            var attachmentItem = responseItem as IAttachmentResponseItem;
            // Attachments use their own pattern unless it is blank; all other items, and
            // attachments when that pattern is blank, use the main pattern.
            if (attachmentItem != null && !string.IsNullOrWhiteSpace(attachmentFilenamePattern))
            {
                filenamePattern = attachmentFilenamePattern;
            }
            else
            {
                filenamePattern = this.filenamePattern;
            }

            if (!string.IsNullOrEmpty(filenamePattern))
            {
                string responseItemFileName, responseItemFileExtension;
                if (attachmentItem != null)
                {
                    responseItemFileName = attachmentItem.FileName;
                    responseItemFileExtension = attachmentItem.FileExtension;
                    // {File.Id} and {File.Number} are filled only for the concrete
                    // AttachmentResponseItem; with no FileNumber, the {File.Number} token stays in
                    // the name.
                    var attachmentItem2 = responseItem as AttachmentResponseItem;
                    if (attachmentItem2 != null)
                    {
                        filenamePattern = filenamePattern.Replace("{File.Id}", attachmentItem2.FileId);
                        if (attachmentItem2.FileNumber.HasValue)
                            filenamePattern = filenamePattern.Replace("{File.Number}", attachmentItem2.FileNumber.ToString());
                    }
                }
                else
                {
                    var dec = new PersistableResponseItemDecorator(responseItem);
                    responseItemFileName = dec.FileName;
                    responseItemFileExtension = dec.FileExtension;
                }

                // Example: the main pattern
                // "{FormID}_{eDocumentInstance.ReferenceNumber}.{File.Extension}" with extension
                // pdf becomes "{FormID}_{eDocumentInstance.ReferenceNumber}.pdf", and the
                // remaining tokens are resolved below.
                filenamePattern = filenamePattern.Replace("{File.Name}", responseItemFileName);
                filenamePattern = filenamePattern.Replace("{File.Extension}", responseItemFileExtension);
            }

            // Uses the same two-stage order as the path in Init: context placeholders first, then
            // field values.
            filenamePattern = new ActionTextReplacer().Replace(filenamePattern, context);
            filenamePattern = new ActionTextReplacer().ReplaceWithFieldValues(filenamePattern, context, true);
            return filenamePattern;
        }

        public override string ToString()
        {
            // Shows the configured Path, not the resolved actualPath.
            return string.Format("{0}, Path={1}, FilenamePattern={2}, AttachmentFilenamePattern={3}", base.ToString(), _path, filenamePattern, attachmentFilenamePattern);
        }

        public Task<Result> ExecuteAsync(IActionContext context)
        {
            return Execute(context);
        }

        public JObject JsonSerialize()
        {
            return new JObject(new JProperty("path", this.Path), new JProperty("filenamePattern", this.FilenamePattern), new JProperty("attachmentFilenamePattern", this.AttachmentFilenamePattern));
        }

        public void JsonDeserialize(JObject json)
        {
            // A null object leaves current values untouched; a missing key sets its property to
            // null, and a null FilenamePattern then makes Init fail.
            if (json == null) return;
            this.Path = json.Value<string>("path");
            this.FilenamePattern = json.Value<string>("filenamePattern");
            this.AttachmentFilenamePattern = json.Value<string>("attachmentFilenamePattern");
        }

        public Task<Result> InitAsync(IActionContext context)
        {
            // Init does no asynchronous work, so its result is wrapped in a completed task.
            return Task.FromResult(Init(context));
        }

        public string VapourActionType
        {
            get { return "vapour-fs"; }
        }
    }
}
