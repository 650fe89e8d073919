/*
 * Pairs an XPath string with a caption; XmlAdapter holds one as its key path.
 */
using System;
using System.Runtime.Serialization;

namespace eDocument.Server.Model
{
    [Serializable()]
    [DataContract(Namespace = "http://www.belbeVex.example/belbeVexService")]
    public class KeyXPath
    {
        [DataMember]
        public string XPathValue { get; set; }

        [DataMember]
        public string XPathCaption { get; set; }
    }
}
