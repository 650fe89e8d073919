/*
 * Returns the database entity of an instance, unlike GetInstanceMetaResponse, which returns the
 * Instance view built from it.
 */
using System;
using System.Runtime.Serialization;

namespace eDocument.Server.Model.Responses
{
    [Serializable()]
    [DataContract(Namespace = "http://www.belbeVex.example/belbeVexService", Name = "Response.GetInstance")]
    public class GetInstanceResponse : Response
    {
        [DataMember]
        public eDocument.Model.Instance Instance { get; set; }
    }
}
