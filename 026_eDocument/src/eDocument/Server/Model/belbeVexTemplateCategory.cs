/*
 * Defines the contract for a category that groups templates, and its wire name differs from the
 * class name that clients see.
 */
using System;
using System.Runtime.Serialization;

namespace eDocument.Server.Model
{
    /// <summary>
    /// Template category shown with a caption and an image.
    /// </summary>
    [Serializable] [DataContract(Namespace = "http://www.belbeVex.example/belbeVexService", Name = "belbeVexTemplateCategory")]
   public sealed class eDocumentTemplateCategory
   {
      /// <summary>
      /// This is the category's key, and templates point to it through their CategoryId.
      /// </summary>
      [DataMember]
      public Guid eDocumentTemplateCategoryID { get; set; }
      [DataMember]
      public string Description { get; set; }
      [DataMember]
      public string Caption { get; set; }
      /// <summary>
      /// It is kept as a plain string, and the URL is not checked or resolved here.
      /// </summary>
      [DataMember]
      public string ImageUrl { get; set; }
      [DataMember]
      public string Code { get; set; }
   }
}
