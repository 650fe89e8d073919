/*
 * Returns a resumed instance's reference number, template version ID, model, instance task and
 * form ID, with an admin access flag.
 */
using eDocument.Core.Model;
using eDocument.Model;
using System;

namespace eDocument.Server.Model.Responses
{
    public sealed class ResumevlaRenInstanceResponse : Response
    {
        public string ReferenceNumber { get; set; }

        public Guid eDocumentTemplateVersionID { get; set; }

        /// <summary>
        /// Model is left out of XML serialization, so XML readers get only ModelXml.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public CoreModel Model { get; set; }

        /// <summary>
        /// The model as XML: the form in which the SOAP clients (the viewer) read it.
        /// </summary>
        public string ModelXml { get; set; }

        public InstanceTask InstanceTask { get; set; }
        public string FormId { get ;set ; }
        public bool AccessAsAdmin { get; set; }
    }
}
