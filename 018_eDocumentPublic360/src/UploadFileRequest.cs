/*
 * Carries one file's bytes, name and format as read-only values and turns them into a JSON request
 * body under a "parameter" object. The constructor rejects null for any of the three, so ToJson
 * can rely on all three being set.
 */
using System;
using Newtonsoft.Json.Linq;

namespace eDocument.Public360
{
    public class UploadFileRequest : IRequest
    {
        readonly byte[] _fileData;
        readonly string _filename;
        readonly string _fileFormat;
        
        /// <summary>
        /// Only null is refused: an empty array or an empty string passes these checks.
        /// </summary>
        public UploadFileRequest(byte[] fileData, string filename, string fileFormat)
        {
            if (fileData == null)
                throw new ArgumentNullException(nameof(fileData));
            if (filename == null)
                throw new ArgumentNullException(nameof(filename));
            if (fileFormat == null)
                throw new ArgumentNullException(nameof(fileFormat));
            
            _fileData = fileData;
            _filename = filename;
            _fileFormat = fileFormat;
        }

        public byte[] FileData
        {
            // Returns the same array the caller passed in, so later changes to that array by the
            // caller show up here.
            get { return _fileData; }
        }

        public string Filename
        {
            get { return _filename; }
        }

        public string FileFormat
        {
            get { return _fileFormat; }
        }

        public JObject ToJson()
        {
            // Json.NET writes a byte array value as a Base64 string, so FileData travels as text
            // inside the JSON.
            return new JObject(new JProperty("parameter", new JObject(
                new JProperty("FileData", FileData),
                new JProperty("Filename", Filename),
                new JProperty("FileFormat", FileFormat)
            )));
        }
    }
}
