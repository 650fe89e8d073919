using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Runtime.Serialization;
using eDocument.Model;

namespace eDocument.Server.Model.Responses
{
    /// <summary>
    /// XSL with its binary and the ids of templates that use it.
    /// </summary>
    [Serializable]
    [DataContract()]
    [NotMapped] // a response type, not an entity of the model
    public class SynchronizedXsl : Xsl
    {
        [DataMember]
        public byte[] Binary { get; set; }

        [DataMember]
        public List<Guid> Templates { get; set; }
    }
}
