/*
 * A data-contract record for a form entry owned by a consumer and placed in a template category.
 * It can point to a URL, or carry the file itself in Binary together with its FileType.
 */
using System;
using System.Runtime.Serialization;

namespace eDocument.Server.Model
{
    [Serializable]
    [DataContract(Namespace = "http://www.belbeVex.example/belbeVexService")]
    public class KommuneSkjema
    {
        [DataMember]
        public Guid KommuneSkjemaID { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string Comment { get; set; }

        [DataMember]
        public Guid ConsumerID { get; set; }

        [DataMember]
        public DateTime CreatedOn { get; set; }

        [DataMember]
        public string URL { get; set; }

        [DataMember]
        public string FileType { get; set; }

        /// <summary>
        /// The whole file travels inside each message, so a large file makes the message large.
        /// </summary>
        [DataMember]
        public byte[] Binary { get; set; }

        [DataMember]
        public bool OpenInNewWindow { get; set; }

        [DataMember]
        public Guid eDocumentTemplateCategoryID { get; set; }
    }

}
