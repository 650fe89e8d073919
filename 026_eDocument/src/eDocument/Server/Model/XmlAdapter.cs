/*
 * Describes an XML integration source. It holds where the XML comes from, the XPath to each item
 * and, relative to it, the key path and dependent paths, with the namespaces used.
 */
using System;
using System.Runtime.Serialization;

namespace eDocument.Server.Model
{
   [Serializable][DataContract(Namespace = "http://www.belbeVex.example/belbeVexService")]
   public sealed class XmlAdapter
   {
      [DataMember]
      public string XPathParent { get; set; }
      [DataMember]
      public Guid XmlIntegrationDataAdapterID { get; set; }
      [DataMember]
      public string ItemXPath { get; set; }
      [DataMember]
      public KeyXPath KeyXPath { get; set; }
      [DataMember]
      public DependentXPath[] DependentXPath { get; set; }
      [DataMember]
      public string Name { get; set; }
      [DataMember]
      public string XmlSource { get; set; }
      /// <summary>
      /// CreatedOn is a string, not a DateTime, so its format is whatever the sender wrote.
      /// </summary>
      [DataMember]
      public string CreatedOn { get; set; }
      [DataMember]
      public string Comment { get; set; }

      [DataMember]
      public string XmlNamespaces { get; set; }
   }
}
