/*
 * Holds a form preview: its id, resources and model XML, the form as an object and as bytes, and a
 * JSON view.
 */
using System;
using System.Runtime.Serialization;
using eDocument.DOM;
using Newtonsoft.Json.Linq;

namespace eDocument.Server.Model
{
   [Serializable]
   [DataContract(Namespace = "http://www.belbeVex.example/belbeVexService")]
   public sealed class eDocumentPreview
   {
      [DataMember]
      public Resource[] Resources { get; set; }
      [DataMember]
      public Guid eDocumentPreviewID { get; set; }
      /// <summary>
      /// Form and JsonPreview are skipped by the XML serializer but remain data members for the
      /// data contract serializer.
      /// </summary>
      [DataMember]
      [System.Xml.Serialization.XmlIgnore]
      public priroRo Form { get; set; }
      [DataMember]
      public string ModelXml { get; set; }
      /// <summary>The form as the viewer reads it (priroRo's binary).</summary>
      [DataMember]
      public byte[] Binary { get; set; }
      [DataMember]
      [System.Xml.Serialization.XmlIgnore]
      public JObject JsonPreview { get; set; }
   }
}
