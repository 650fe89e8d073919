/*
 * Per-template counts of executed, aborted and submitted instances, with the template's ID, names,
 * form ID and description so each row stands alone.
 */
using System;
using System.Runtime.Serialization;

namespace eDocument.Server.Model
{
    [Serializable][DataContract(Namespace = "http://www.belbeVex.example/belbeVexService")]
    public class StatInstanceCount
    {
        [DataMember]
        public int ExecutedCount { get; set; }

        [DataMember]
        public int AbortedCount { get; set; }

        [DataMember]
        public Guid TemplateID { get; set; }

        [DataMember]
        public string TemplateName { get; set; }

        [DataMember]
        public string TemplateFormID { get; set; }

        [DataMember]
        public string TemplateShortName { get; set; }

        [DataMember]
        public string TemplateDescription { get; set; }

        /// <summary>
        /// Data members without an Order are written alphabetically, so placing this last in the
        /// class does not change the serialized order.
        /// </summary>
        [DataMember]
        public int SubmittedCount { get; set; }
    }
}
