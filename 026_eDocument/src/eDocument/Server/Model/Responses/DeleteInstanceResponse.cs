/*
 * The delete-instance reply adds nothing to GetInstanceDataResponse, so it carries only the base
 * fields and ReferenceNumber.
 */
using System;
using System.Runtime.Serialization;

namespace eDocument.Server.Model.Responses
{
    [Serializable()]
    [DataContract(Namespace = "http://www.belbeVex.example/belbeVexService", Name = "Response.DeleteInstance")]
    public class DeleteInstanceResponse : GetInstanceDataResponse
    {
    }
}
