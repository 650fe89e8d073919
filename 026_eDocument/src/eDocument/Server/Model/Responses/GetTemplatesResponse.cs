/*
 * Defines the reply that lists templates as list items rather than full eDocumentTemplate
 * contracts.
 */
using System;
using System.Runtime.Serialization;

namespace eDocument.Server.Model.Responses
{
    /// <summary>
    /// Template list items.
    /// </summary>
    [Serializable()]
    [DataContract(Namespace = "http://www.belbeVex.example/belbeVexService", Name = "Response.GetTemplatesResponse")]
    public class GetTemplatesResponse : Response
    {
        /// <summary>
        /// No constructor sets this array, so it stays null until the service assigns it.
        /// </summary>
        [DataMember]
        public eDocumentTemplateListItem[] Templates { get; set; }
    }
}
