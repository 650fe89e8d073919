/*
 * The reply to a copy-instance call, adding the copied model as an XML string to the base
 * Response.
 */
using System;
using System.Runtime.Serialization;


namespace eDocument.Server.Model.Responses
{
    [Serializable()]
    [DataContract(Namespace = "http://www.belbeVex.example/belbeVexService", Name = "Response.CopyInstance")]
    public sealed class CopyInstanceResponse : Response
    {
        [DataMember]
        public string ModelXml { get; set; }
    }


}
