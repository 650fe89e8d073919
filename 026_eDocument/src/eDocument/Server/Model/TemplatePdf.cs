/*
 * Defines a serializable PDF attachment contract that holds an id, a name and the file bytes.
 */
using System;
using System.Runtime.Serialization;

namespace eDocument.Server.Model
{
   /// <summary>
   /// PDF file attached to a template.
   /// </summary>
   [Serializable][DataContract(Namespace = "http://www.belbeVex.example/belbeVexService")]
   public sealed class TemplatePdf
   {
      /// <summary>
      /// Nothing here generates the id, so the caller must assign one.
      /// </summary>
      [DataMember]
      public Guid TemplatePdfID { get; set; }
      [DataMember]
      public string Name { get; set; }
      /// <summary>
      /// The whole file travels inside the message as a byte array, so a larger PDF makes a larger
      /// message.
      /// </summary>
      [DataMember]
      public byte[] Binary { get; set; }
   }
}
