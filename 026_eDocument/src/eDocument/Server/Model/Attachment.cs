using System;

namespace eDocument.Server.Model
{
    /// <summary>
    /// An instance's attachment: the file name and its bytes.
    /// </summary>
    [Serializable]
    public class Attachment
    {
        public string Filename { get; set; }
        public byte[] Binary { get; set; }
    }
}
