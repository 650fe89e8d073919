/*
 * Entity Framework row configuring an XML data adapter for one template and subscription. It holds
 * the XML source and namespaces, XPath expressions for item, key value, caption and parent, field
 * relation names, a cache duration in minutes and optional start and end dates.
 */
namespace eDocument.Model {
using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
[Table("XmlIntegrationDataApdater")]
public class XmlIntegrationDataApdater
{
    [Key]
    [Column("XmlIntegrationDataApdaterID")]
    public System.Guid XmlIntegrationDataApdaterID { get; set; }
    public string Name { get; set; }
    public string Comment { get; set; }
    public System.DateTime CreatedOn { get; set; }

    [Column("CreatedByConsumerID")]
    public System.Guid CreatedByConsumerID { get; set; }
    public Nullable<System.DateTime> StartDate { get; set; }
    public Nullable<System.DateTime> EndDate { get; set; }

    [Column("eDocumentTemplateID")]
    public System.Guid eDocumentTemplateID { get; set; }

    [Column("SubscriptionID")]
    public System.Guid SubscriptionID { get; set; }
    public string XPathItem { get; set; }

    public string XPathKeyFieldValue { get; set; }

    public string XPathKeyFieldCaption { get; set; }
    public string FieldRelationName { get; set; }

    /// <summary>
    /// CacheDurationMinutes is a plain int with no range check here, so zero or negative values are
    /// stored as given.
    /// </summary>
    public int CacheDurationMinutes { get; set; }
    public string XmlSource { get; set; }
    public string XmlNamespaces { get; set; }
    public string XPathParent { get; set; }
    public string ParentFieldRelationName { get; set; }
}
}
