/*
 * Defines the reply that carries template categories as a data contract on top of the base
 * Response fields.
 */
using System;
using System.Runtime.Serialization;

namespace eDocument.Server.Model.Responses
{
    /// <summary>
    /// All categories returned by the call.
    /// </summary>
    [Serializable()]
    [DataContract(Namespace = "http://www.belbeVex.example/belbeVexService", Name = "Response.GetCategories")]
    public class GetCategoriesResponse : Response
    {
        /// <summary>
        /// No constructor fills this array, so it stays null until the service assigns it.
        /// </summary>
        [DataMember]
        public eDocumentTemplateCategory[] Categories { get; set; }
    }
}
