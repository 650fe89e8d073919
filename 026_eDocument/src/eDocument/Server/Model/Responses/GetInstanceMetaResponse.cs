/*
 * Returns one instance's metadata as the Instance model, whose XML type name is InstanceMeta.
 */
using System;
using System.Runtime.Serialization;

namespace eDocument.Server.Model.Responses
{
    [Serializable()]
    [DataContract(Namespace = "http://www.belbeVex.example/belbeVexService", Name = "Response.GetInstanceMeta")]
    public class GetInstanceMetaResponse : Response
    {
        [DataMember]
        public virtual Instance Instance { get; set; }
    }


}
