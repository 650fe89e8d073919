/*
 * Describes a template for synchronization: its identity, form ID, category, names, comment, PDF
 * and update flags, and one version. Its contract name is Template.
 */
using System;
using System.Runtime.Serialization;

namespace eDocument.Server.Model
{
   [Serializable][DataContract(Namespace = "http://www.belbeVex.example/belbeVexService", Name = "Template")]
   public sealed class SynchronizedTemplate
   {
      [DataMember]
      public string FormID { get; set; }
      
      [DataMember]
      public string CategoryDescription { get; set; }

      [DataMember]
      public Guid TemplateID { get; set; }

      [DataMember]
      public DateTime CreatedOn { get; set; }

      [DataMember]
      public Guid CategoryID { get; set; }
            
      [DataMember]
      public string CategoryName { get; set; }

      [DataMember]
      public SynchronizedVersion Version { get; set; }

      /// <summary>
      /// Spelled with three m's; the member name is the wire name, so renaming it changes the
      /// contract.
      /// </summary>
      [DataMember]
      public string Commment { get; set; }

      [DataMember]
      public string Name { get; set; }

      [DataMember]
      public string ShortName { get; set; }

      [DataMember]
      public bool FriendlyPdfResponse { get; set; }

      [DataMember]
      public bool FriendlyPdfPrint { get; set; }

      /// <summary>
      /// The flags are stored as given; nothing in this type acts on them.
      /// </summary>
      [DataMember]
      public bool UpdateSavedToCurrentVersion { get; set; }
   }
}
