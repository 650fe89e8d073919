/*
 * Defines the reply to a postal code lookup, adding a ZipCode array to the base Response fields.
 */
using System;
using System.Runtime.Serialization;

namespace eDocument.Server.Model.Responses
{
    /// <summary>
    /// Postal codes returned by the lookup.
    /// </summary>
    [Serializable()]
    [DataContract(Namespace = "http://www.belbeVex.example/belbeVexService", Name = "Response.GetZipCodes")]
    public sealed class GetZipCodesResponse : Response
    {
        /// <summary>
        /// It stays null until the service assigns it.
        /// </summary>
        [DataMember]
        public ZipCode[] ZipCodes { get; set; }
    }
}
