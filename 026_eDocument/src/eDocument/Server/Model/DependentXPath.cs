/*
 * A plain record pairing a name and an XPath with an integration dependent-field-value ID.
 */
namespace eDocument.Server.Model
{
    using System;

    public class DependentXPath
    {
        public Guid XmlIntegrationDependentFieldValueID { get; set; }

        public string Name { get; set; }

        public string XPath { get; set; }
    }
}
