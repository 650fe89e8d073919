/*
 * Writes the byte data of each response item to a file under a folder given at construction. Init
 * creates the folder and normalises its path. ProcessItem then builds a file name from a pattern,
 * rejects names that resolve outside the folder, and writes the bytes. Attachment items use their
 * own pattern and names; other items take their name and extension from their
 * ResponseItemAttribute, and the remaining tokens are filled by ActionTextReplacer from the
 * context.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using Brevity;
using eDocument.Core.Dsl;

namespace eDocument.Core.Actions
{
    /// <summary>
    /// Saves the Items to disk.
    /// </summary>
    [ActionAttribute(IsSendAction = true, IsHidden = true)]
    public class SaveAction : Action<byte[]>
    {
        /// <summary>
        /// Defines the filename of the ResponseItem.
        /// </summary>
        private const string REPLACE_FILENAME             = @"{File.Name}";
        /// <summary>
        /// Defines the file extension of the ResponseItem.
        /// </summary>
        private const string REPLACE_FILEEXTENSION        = @"{File.Extension}";
		/// <summary>
		/// Defines the GUID of the ResponseItem.
		/// </summary>
		private const string REPLACE_FILEID               = @"{File.Id}";
		/// <summary>
		/// Before the replacer runs, a PdfResponseItem turns this default into "{ref}.pdf".
		/// </summary>
		private const string DEFAULT_FILENAMEPATTERN      = "{ref}.{File.Extension}";
        /// <summary>
        /// An attachment with FileName "invoice" and FileExtension "xml" turns this default into
        /// "{ref}_invoice.xml".
        /// </summary>
        private const string DEFAULT_ATTACHMENTFILENAMEPATTERN = "{ref}_{File.Name}.{File.Extension}";

        /// <summary>
        /// ProcessItem joins _path and the file name by plain concatenation, so it needs the
        /// trailing separator that Init adds.
        /// </summary>
        private string _path;

        [ActionProperty(IsRequired = true, Description = "The Filename pattern to use when saving the ResponseItems to disk.", DefaultValue = DEFAULT_FILENAMEPATTERN)]
        public string FilenamePattern { get; set; }

        [ActionProperty(IsRequired = true, DefaultValue = DEFAULT_ATTACHMENTFILENAMEPATTERN)]
        public string AttachmentFilenamePattern { get; set; }

        public SaveAction(string path)
        {
            _path = path;
            // Defaults are set here so an action built in code has working patterns even when the
            // properties are never assigned.
            FilenamePattern = DEFAULT_FILENAMEPATTERN;
            AttachmentFilenamePattern = DEFAULT_ATTACHMENTFILENAMEPATTERN;
        }

        public override Result Init(IActionContext context)
        {
            if (!Directory.Exists(_path))
                Directory.CreateDirectory(_path);

            // Ending the path in a separator lets ProcessItem append a bare file name; without it
            // "out" plus "a.pdf" would write "outa.pdf" beside the folder.
            _path = _path.EnsureTrailing("/");
            return Result.Ok;
        }

        public override async Task<Result> ProcessItem(IResponseItem<byte[]> responseItem, IActionContext context)
        {
            string fileName = GetFilename(responseItem, context);
            string saveToPath = _path + fileName;

            // The name comes partly from field values, so "../x.pdf" could otherwise climb out of
            // the folder; that case returns a failed result and writes nothing.
            if (!IsInsideFolder(saveToPath))
                return Result.Failed(String.Format("The file name '{0}' does not lie within the target folder.", fileName));

            // Exceptions from writing, including the one for null data, escape ProcessItem instead
            // of becoming a failed result.
            await CreateFile(saveToPath, responseItem.GetData(context)).ConfigureAwait(continueOnCapturedContext: false);

            return Result.Success(String.Format("Saved to: '{0}'", saveToPath));
        }

	    private bool IsInsideFolder(string file)
	    {
		    // An empty _path means the current directory; the folder is made absolute so it can be
		    // compared with the absolute file path.
		    string folder = Path.GetFullPath(String.IsNullOrEmpty(_path) ? "." : _path);
		    // The separator matters: without it, folder "C:\out" would accept "C:\outside\x.pdf"
		    // as a prefix match.
		    if (!folder.EndsWith(Path.DirectorySeparatorChar.ToString()) && !folder.EndsWith(Path.AltDirectorySeparatorChar.ToString()))
			    folder += Path.DirectorySeparatorChar;

		    // The comparison ignores case, so "C:\OUT\a.pdf" counts as inside "C:\out\".
		    return Path.GetFullPath(file).StartsWith(folder, StringComparison.OrdinalIgnoreCase);
	    }

	    private async Task CreateFile(string file, byte[] data)
	    {
            if (data == null) throw new Exception("No data for file '" + file + "'.");

            // File.Create replaces any existing file of the same name, so two items that resolve
            // to one name leave only the later item's bytes.
            var fileStream = File.Create(file);
			
            await fileStream.WriteAsync(data, offset: 0, count: data.Length).ConfigureAwait(continueOnCapturedContext: false);

            fileStream.Flush();
            fileStream.Close();
	    }

	    private string GetFilename(IResponseItem responseItem, IActionContext context)
        {
	        string pattern; 

	        // Desiced what pattern to use (based on wether we actually replces an attachment on a document on the way.)
	        var attachment = responseItem as AttachmentResponseItem; 
            // A blank or whitespace-only attachment pattern falls back to FilenamePattern, even
            // for attachments.
            if (attachment != null && AttachmentFilenamePattern.Trim() != String.Empty)
            {
                pattern = AttachmentFilenamePattern;
            }
            else
            {
                pattern = FilenamePattern;
            }

	        // With an empty pattern the file tokens are skipped and the empty value still goes
	        // through the replacer.
	        if (!String.IsNullOrEmpty(pattern))
	        {
		        string fileName, fileExension; 
				if (attachment != null)
				{
					fileName    = attachment.FileName;
					fileExension    = attachment.FileExtension;
					// {File.Id} is replaced only for attachments; other items keep the token
					// literally unless the replacer handles it.
					pattern         = pattern.Replace(REPLACE_FILEID, attachment.FileId);
				}
				else
				{ 
					ResponseItemAttribute responseItemAttribute = null;

					// Reads the same single ResponseItemAttribute that ResponseItemDecorator
					// reads; its FileName and FileExtension fill the tokens.
					var attributes = responseItem.GetType().GetCustomAttributes(typeof(ResponseItemAttribute), inherit: true);
					if (attributes != null && attributes.Length == 1)
					{
						responseItemAttribute = attributes[0] as ResponseItemAttribute;
					}

					fileName    = responseItemAttribute.FileName; 
					fileExension    = responseItemAttribute.FileExtension; 
				}

		        pattern      = pattern.Replace(REPLACE_FILENAME, fileName);
		        pattern      = pattern.Replace(REPLACE_FILEEXTENSION, fileExension);
	        }

	        // General context tokens are replaced first, and field values after them, so a field
	        // value that contains a token is not expanded again by the first pass.
	        pattern = new ActionTextReplacer().Replace(pattern, context);
	        pattern = new ActionTextReplacer().ReplaceWithFieldValues(pattern, context, true);
	        return pattern;
        }
    }
}
