using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using belbeVex.DOM;
using Newtonsoft.Json;

namespace belbeVex.Server.Model.Responses
{
    /// <summary>
    /// Template together with its subscription context.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://www.belbeVex.example/belbeVexService", Name = "Response.GetBelbeVexTemplate")]
    public sealed class GetBelbeVexTemplateResponse : GetTemplateResponseBase
    {
        [DataMember]
        public belbeVexTemplate belbeVexTemplate { get; set; }

        [DataMember]
        public SubscriptionContext SubscriptionContext { get; set; }

        /// <summary>
        /// Null when no template is set, so callers must check before reading.
        /// </summary>
        public override Resource[] Resources =>
            belbeVexTemplate != null ? belbeVexTemplate.Resources : null;

        /// <summary>
        /// Kept on the server only, and excluded from every serializer.
        /// </summary>
        [IgnoreDataMember]
        [SoapIgnore]
        [XmlIgnore]
        [JsonIgnore]
        public priroRo Form { get; set; }

        /// <summary>
        /// Binary and Json have no DataMember attribute, so DataContractSerializer leaves them out.
        /// </summary>
        public byte[] Binary { get; set; }

        public string Json { get; set; }
    }
}
