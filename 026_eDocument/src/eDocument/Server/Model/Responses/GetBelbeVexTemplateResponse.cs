/*
 * Returns a template with its subscription context. It exposes the template's resources through
 * the base class's abstract Resources.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using eDocument.DOM;
using Newtonsoft.Json;

namespace eDocument.Server.Model.Responses
{
    [Serializable]
    [DataContract(Namespace = "http://www.belbeVex.example/belbeVexService", Name = "Response.GetBelbeVexTemplate")]
    public sealed class GetEDocumentTemplateResponse : GetTemplateResponseBase
    {
        [DataMember]
        public eDocumentTemplate eDocumentTemplate { get; set; }

        [DataMember]
        public SubscriptionContext SubscriptionContext { get; set; }

        /// <summary>
        /// Null, not an empty array, when no template is set.
        /// </summary>
        public override Resource[] Resources =>
            eDocumentTemplate != null ? eDocumentTemplate.Resources : null;

        [IgnoreDataMember]
        [SoapIgnore]
        [XmlIgnore]
        [JsonIgnore]
        public priroRo Form { get; set; }

        /// <summary>
        /// Binary and Json have no DataMember, so the data contract serializer does not send them;
        /// only in-process code sees them.
        /// </summary>
        public byte[] Binary { get; set; }

        public string Json { get; set; }
    }
}
