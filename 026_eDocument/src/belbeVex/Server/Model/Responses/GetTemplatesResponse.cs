using System;
using System.Runtime.Serialization;

namespace belbeVex.Server.Model.Responses
{
    /// <summary>
    /// Template list items.
    /// </summary>
    [Serializable()]
    [DataContract(Namespace = "http://www.belbeVex.example/belbeVexService", Name = "Response.GetTemplatesResponse")]
    public class GetTemplatesResponse : Response
    {
        [DataMember]
        public belbeVexTemplateListItem[] Templates { get; set; }
    }
}
