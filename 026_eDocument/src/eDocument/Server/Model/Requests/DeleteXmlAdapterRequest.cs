/*
 * Carries the ID of an XML integration data adapter to delete.
 */
using System;

namespace eDocument.Server.Model.Requests
{
    public class DeleteXmlAdapterRequest
    {
        public Guid XmlIntegrationDataAdapterID { get; set; }
    }
}
