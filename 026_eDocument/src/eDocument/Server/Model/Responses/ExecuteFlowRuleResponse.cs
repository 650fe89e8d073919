/*
 * The reply to running a flow rule; it adds no fields to Response.
 */
using System;
using System.Runtime.Serialization;

namespace eDocument.Server.Model.Responses
{
    [Serializable()]
    [DataContract(Namespace = "http://www.belbeVex.example/belbeVexService", Name = "Response.ExecuteFlowRule")]
    public class ExecuteFlowRuleResponse : Response
    {
    }
}
