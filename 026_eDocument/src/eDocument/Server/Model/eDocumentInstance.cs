/*
 * A serializable, flat record of one instance, with its payload in Binary, and a list type that
 * holds such records. Both are marked Serializable, so the records can travel or be stored by .NET
 * serialization.
 */
using System;

namespace eDocument.Server.Model
{
    /// <summary>
    /// An instance as the instance search returns it.
    /// </summary>
    [Serializable]
    public class eDocumentInstance
    {
        public Guid eDocumentInstanceID { get; set; }
        public Guid eDocumentTemplateVersionID { get; set; }
        public bool IsSubmitted { get; set; }
        public bool IsSaved { get; set; }
        /// <summary>
        /// The DateTime fields are not nullable, so an unset one reads as default(DateTime) and is
        /// never null.
        /// </summary>
        public DateTime SubmittedOn { get; set; }
        public DateTime SavedOn { get; set; }
        public DateTime CreatedOn { get; set; }
        public Guid SubmitUserID { get; set; }
        public int SectionIndex { get; set; }
        public int PathIndex { get; set; }
        public byte[] Binary { get; set; }
        public Guid SubmittedByConsumerID { get; set; }
        public bool IsDeleted { get; set; }
        public string ReferenceNumber { get; set; }
    }

    /// <summary>
    /// The list type needs its own Serializable mark, because the attribute on the element type
    /// does not carry over to the list.
    /// </summary>
    [Serializable]
    public class eDocumentInstanceCollection : System.Collections.Generic.List<eDocumentInstance>
    {
    }
}
