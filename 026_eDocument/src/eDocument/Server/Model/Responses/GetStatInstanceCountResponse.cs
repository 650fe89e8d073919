/*
 * Defines the statistics reply that carries per-template instance counts on top of the base
 * Response fields.
 */
using System;
using System.Runtime.Serialization;

namespace eDocument.Server.Model.Responses
{
    /// <summary>
    /// One entry per template.
    /// </summary>
    [Serializable()]
    [DataContract(Namespace = "http://www.belbeVex.example/belbeVexService", Name = "Response.GetStatInstanceCount")]
    public sealed class GetStatInstanceCountResponse : Response
    {
        /// <summary>
        /// Each element holds executed, aborted and submitted counts, although the member name
        /// mentions only submitted ones.
        /// </summary>
        [DataMember]
        public StatInstanceCount[] SubmittedCountPerTemplate { get; set; }
    }
}
