/*
 * A plain data contract with four string members, serialized under the service namespace, and no
 * logic or validation of its own.
 */
using System;
using System.Runtime.Serialization;

namespace eDocument.Server.Model
{
    /// <summary>
    /// Postal code with its city and municipality.
    /// </summary>
    [Serializable()]
    [DataContract(Namespace = "http://www.belbeVex.example/belbeVexService")]
    public sealed class ZipCode
    {
        [DataMember]
        public string Zip { get; set; }

        [DataMember]
        public string City { get; set; }

        /// <summary>
        /// Stored as text rather than as a number, like Zip.
        /// </summary>
        [DataMember]
        public string Kommunenummer { get; set; }

        [DataMember]
        public string Kommunenavn { get; set; }
    }
}
