/*
 * Defines the statistics reply for submitted instances as a data contract that extends the base
 * Response.
 */
using System;
using System.Runtime.Serialization;
using eDocument.Server.Model.Requests.StatisticsService;

namespace eDocument.Server.Model.Responses
{
    /// <summary>
    /// Submitted-instance statistics rows.
    /// </summary>
    [Serializable()]
    [DataContract(Namespace = "http://www.belbeVex.example/belbeVexService", Name = "Response.GetStatInstances")]
    public class GetStatInstancesResponse : Response
    {
        /// <summary>
        /// The name is singular but the value is an array of rows, and the wire name comes from the
        /// property, so renaming it changes the contract.
        /// </summary>
        [DataMember]
        public StatSubmittedInstance[] SubmittedInstance { get; set; }
    }
}
