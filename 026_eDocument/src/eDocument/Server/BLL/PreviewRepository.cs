namespace eDocument.Server.BLL
{
    using System;
    using System.IO;
    using System.IO.Abstractions;
    using System.Linq;
    using System.Text;
    using eDocument.DOM;
    using eDocument.Api.Common;
    using eDocument.Model;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;

    /// <summary>
    /// A repository for previews.
    /// </summary>
    public class PreviewRepository : IApiService
    {
        /// <summary>
        /// Put here since we need to be able to inject test data.
        /// </summary>
        private readonly IConfigurationSettings _configurationSettings;

        /// <summary>
        /// Put here so that when we need to be able to db access.
        /// </summary>
        private readonly IDbFactory _dbFactory;
        private readonly IFileSystem _fileSystem;

        /// <summary>
        /// Initializes a new instance of the <see cref="PreviewRepository"/> class.
        /// CTOR.
        /// </summary>
        /// <param name="configurationSettings">configuration settings</param>
        /// <param name="dbFactory">db factory</param>
        /// <param name="fileSystem">file system</param>
        public PreviewRepository(IConfigurationSettings configurationSettings, IDbFactory dbFactory, IFileSystem fileSystem)
        {
            _configurationSettings = configurationSettings;
            _dbFactory = dbFactory;
            _fileSystem = fileSystem;
        }

        /// <summary>
        /// Get a preview from db given a preview id.
        /// </summary>
        /// <param name="previewId">id of preview</param>
        /// <returns>the preview</returns>
        public Preview GetByPreviewId(Guid previewId)
        {
            using (var context = _dbFactory.CreateDbContext())
            {
                // SingleOrDefault throws if two rows share this id, and it returns null when there
                // is none.
                return context.Previews.SingleOrDefault(x => x.Id == previewId);
            }
        }

        /// <summary> 
        /// Get preview's binary data from disk, given a preview id. 
        /// </summary> 
        /// <param name="previewId">id of preview</param> 
        /// <returns>binary data as byte array</returns> 
        private byte[] GetBinary(Guid previewId)
        {
            var filePath = GetBinaryPreviewPath(previewId);

            if (!_fileSystem.File.Exists(filePath))
            {
                // Returning null is an implicit control that the preview does not have binary data
                return null;
            }

            var data = _fileSystem.File.ReadAllBytes(filePath);

            return data;
        }

        /// <summary>
        /// Gets file path for preview binary data
        /// </summary>
        /// <param name="previewId">id of preview</param>
        /// <returns>The full file path</returns>
        private string GetBinaryPreviewPath(Guid previewId)
        {
            // The path is built by plain string joining, so PreviewFolder must end with a
            // directory separator. For example, "C:\previews\" plus the id plus ".priroro" gives
            // C:\previews\<guid>.priroro.
            return _configurationSettings.PreviewFolder + previewId + ".priroro";
        }

        /// <summary>
        /// Get the preview's JSON data as JObject from disk, given preview id.
        /// </summary>
        /// <param name="previewId">id of preview</param>
        /// <returns>JObject</returns>
        private JObject GetJson(Guid previewId)
        {
            var filePath = GetJsonPreviewPath(previewId);

            if (!_fileSystem.File.Exists(filePath))
            {
                // Returning null is an implicit control that the preview does not have Json data
                return null;
            }

            var data = _fileSystem.File.ReadAllText(filePath, Encoding.UTF8);
            // A file that exists but does not hold a valid JSON object throws from JObject.Parse
            // instead of returning null.
            return JObject.Parse(data);
        }

        /// <summary>
        /// Returns true if the file representing the given preview exists
        /// </summary>
        public bool IsJson(Guid versionId)
        {
            var filePath = GetJsonPreviewPath(versionId);
            return _fileSystem.File.Exists(filePath);
        }

        /// <summary>
        /// Gets full path to Json previewer file
        /// </summary>
        /// <param name="previewId">The unique identifier of the relevant Preview</param>
        /// <returns>The full file path</returns>
        private string GetJsonPreviewPath(Guid previewId)
        {
            // This uses the same folder and the same rule about the trailing separator as the
            // binary path. Only the ".json" extension tells the two files apart.
            return _configurationSettings.PreviewFolder + previewId + ".json";
        }

        /// <summary>
        /// Store a preview binary data to disk, given a preview id.
        /// </summary>
        /// <param name="preview">the preview object</param>
        /// <param name="binary">the binary</param>
        public void SetBinary(Preview preview, byte[] binary)
        {
            var filePath = GetBinaryPreviewPath(preview.Id);
            _fileSystem.File.WriteAllBytes(filePath, binary);
        }

        /// <summary>
        /// Store a preview JSON data to disk, given a preview id.
        /// </summary>
        /// <param name="preview">the preview object</param>
        /// <param name="json">the JSON</param>
        public void SetJson(Preview preview, JObject json)
        {
            var filePath = GetJsonPreviewPath(preview.Id);
            // The JSON is written indented and in UTF-8, and GetJson reads it back with the same
            // encoding.
            _fileSystem.File.WriteAllText(filePath, json.ToString(Formatting.Indented), Encoding.UTF8);
        }

        /// <summary>
        /// Gets DOM
        /// </summary>
        /// <param name="previewId">id of preview</param>
        /// <returns>The DOM</returns>
        public priroRo GetForm(Guid previewId)
        {
            // Binary must weigh for legacy reasons
            byte[] bin = GetBinary(previewId);
            // A zero-length binary file counts as missing, so an empty .priroro file makes the method
            // go on to read the JSON file.
            if (bin != null && bin.Length > 0)
            {
                return priroRo.BinaryDeserialize(bin);
            }

            JObject json = GetJson(previewId);
            return json == null ? null : priroRo.JsonDeserialize(json);
        }
    }
}
