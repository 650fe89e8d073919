/*
 * A code and value pair, sent as a data contract with no namespace set.
 */
using System;
using System.Runtime.Serialization;

namespace eDocument.Server.Model
{
    [Serializable][DataContract]
    public sealed class PrefillData
    {
        [DataMember]
        public string Code { get; set; }

        [DataMember]
        public string Value { get; set; }
    }
}
