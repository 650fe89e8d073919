/*
 * One template version for synchronization, under the contract name Version: its Guid, number,
 * comment and creation time, plus its content as bytes and as JSON.
 */
using System;
using System.Runtime.Serialization;

namespace eDocument.Server.Model
{
    [Serializable]
    [DataContract(Namespace = "http://www.belbeVex.example/belbeVexService", Name = "Version")]
    public sealed class SynchronizedVersion
    {
        [DataMember]
        public Guid VersionID { get; set; }

        [DataMember]
        public DateTime CreatedOn { get; set; }

        [DataMember]
        public string Comment { get; set; }

        [DataMember]
        public int VersionNumber { get; set; }

        /// <summary>
        /// Binary and Json are separate members, so a message holds both when both are set.
        /// </summary>
        [DataMember]
        public byte[] Binary { get; set; }

        [DataMember]
        public string Json { get; set; }
    }
}
