/*
 * Describes a read-more link created by a consumer: its caption, image and target URL, plus
 * settings for a window opened by script. The booleans switch window features such as scroll bars,
 * toolbars and the status bar.
 */
using System;
using System.Runtime.Serialization;

namespace eDocument.Server.Model
{
   [Serializable][DataContract(Namespace = "http://www.belbeVex.example/belbeVexService")]
   public sealed class ReadMore
   {
      [DataMember]
      public Guid ReadMoreID { get; set; }
      [DataMember]
      public string Caption { get; set; }
      [DataMember]
      public string ImageUrl { get; set; }
      [DataMember]
      public string HrefTarget { get; set; }
      /// <summary>
      /// Window name, size and position are kept as text, so they pass through as given, with no
      /// parsing or range check here.
      /// </summary>
      [DataMember]
      public string JavaScriptWindowName { get; set; }
      [DataMember]
      public string JavaScriptWindowWidth { get; set; }
      [DataMember]
      public string JavaScriptWindowHeight { get; set; }
      [DataMember]
      public string JavaScriptWindowPositionFromLeft { get; set; }
      [DataMember]
      public string JavaScriptWindowPositionFromTop { get; set; }
      [DataMember]
      public bool JavaScriptResizableWindow { get; set; }
      [DataMember]
      public bool JavaScriptShowScrollBars { get; set; }
      [DataMember]
      public bool JavaScriptShowFileMenuBar { get; set; }
      [DataMember]
      public bool JavaScriptShowToolBar { get; set; }
      [DataMember]
      public bool JavaScriptShowAddressBar { get; set; }
      [DataMember]
      public bool JavaScriptShowLinkBar { get; set; }
      [DataMember]
      public bool JavaScriptShowStatusBar { get; set; }
      [DataMember]
      public Guid CreatedByConsumerID { get; set; }
      /// <summary>
      /// An integer mode whose values are not defined in this type.
      /// </summary>
      [DataMember]
      public int ReadMoreItemMode { get; set; }
      [DataMember]
      public string Url { get; set; }
   }
}
