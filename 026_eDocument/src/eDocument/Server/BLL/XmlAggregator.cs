/*
 * Combines all form instances of one template version into one XML document under an eDocuments
 * root, in nested or flat form, and builds the matching XML schema. Both aggregators load the
 * instance rows by template version and append one element per instance. The nested form imports
 * each instance's own element; the flat form builds elements inside the target document and leaves
 * out nulls. The schema is the form's own XSD, with its top element wrapped in an eDocuments root
 * that allows it any number of times. The class is marked obsolete with the error flag, so any
 * code calling it fails to compile.
 */
using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Schema;
using eDocument.Server.Model;
using eDocument.DOM;

namespace eDocument.Server.BLL
{
	/// <summary>
	/// Summary description for XmlAggregator.
	/// </summary>
    [Obsolete("No longer supported",true)]
	internal class XmlAggregator
	{
		public XmlDocument AggregatevlaRenTemplateVersion(Guid eDocumentTemplateVersionID)
		{
			XmlDocument doc = new XmlDocument();
			XmlElement element;
			XmlAttribute attribute;

			doc.AppendChild(doc.CreateXmlDeclaration("1.0", "ISO-8859-1", "yes"));

			element = doc.CreateElement("eDocuments");
			attribute = doc.CreateAttribute("xmlns");
			attribute.Value = "http://www.formserver.example";
			element.Attributes.Append(attribute);

			eDocumentInstance edi = new eDocumentInstance();
			eDocumentDataSet ds = edi.GetByEDocumentTemplateVersionID(eDocumentTemplateVersionID);
			foreach (eDocumentDataSet.eDocumentInstanceRow row in ds.eDocumentInstance)
			{
				// The element belongs to another document, so it has to be imported before it can
				// be appended. The deep import copies its whole subtree.
				XmlElement child = edi.GetXmlElement(row.eDocumentInstanceID);
				element.AppendChild(doc.ImportNode(child, true));
			}

			doc.AppendChild(element);
			return doc;
		}

		public XmlDocument AggreagtevlaRenTemplateVersionFlat(Guid eDocumentTemplateVersionID)
		{
			XmlDocument doc = new XmlDocument();
			XmlElement edocuments;
			XmlAttribute attribute;

			doc.AppendChild(doc.CreateXmlDeclaration("1.0", "ISO-8859-1", "yes"));

			edocuments = doc.CreateElement("eDocuments");
			attribute = doc.CreateAttribute("xmlns");
			attribute.Value = "http://www.formserver.example";
			edocuments.Attributes.Append(attribute);

			eDocumentInstance edi = new eDocumentInstance();
			eDocumentDataSet ds = edi.GetByEDocumentTemplateVersionID(eDocumentTemplateVersionID);
			foreach (eDocumentDataSet.eDocumentInstanceRow row in ds.eDocumentInstance)
			{
				// The element is built with doc as its owner, so no import is needed. A null
				// result means that instance is left out.
				XmlElement child = edi.GetFlatXmlElement(row.eDocumentInstanceID, doc);
				if (child != null)
				{
					edocuments.AppendChild(child);
				}
			}
			doc.AppendChild(edocuments);
			return doc;
		}

		public string AggregatevlaRenTemplateVersionAsString(Guid eDocumentTemplateVersionID)
		{
			// The document's InnerXml includes the XML declaration added above.
			return this.AggregatevlaRenTemplateVersion(eDocumentTemplateVersionID).InnerXml;
		}

		public string AggregatevlaRenTemplateVersionFlatAsString(Guid eDocumentTemplateVersionID)
		{
			return this.AggreagtevlaRenTemplateVersionFlat(eDocumentTemplateVersionID).InnerXml;
		}

		public XmlSchema GetAggregatedDocumentXSDefinition(Guid eDocumentTemplateVersionID)
		{
			eDocumentTemplateVersion version = new eDocumentTemplateVersion();
			priroRo doc = version.GetEDocumentObject(eDocumentTemplateVersionID);
			return doc.GetAggregatedDocumentXSDefinition();
		}

		public string GetAggregatedDocumentXSDefinitionAsString(Guid eDocumentTemplateVersionID)
		{
			XmlSchema xs = this.GetAggregatedDocumentXSDefinition(eDocumentTemplateVersionID);
			StringBuilder sb = new StringBuilder();
			StringWriter sw = new StringWriter(sb);

			XmlWriter xmlWriter = new XmlTextWriter(sw);
			xs.Write(xmlWriter);

			return sb.ToString();
		}
	}

	/// <summary>
	/// The schema of XmlAggregator's aggregated document: an eDocuments root holding any number of the
	/// form's documents (the top element of priroRo.GetXsd).
	/// </summary>
	internal static class AggregatedDocumentXsd
	{
		/// <summary>
		/// Takes the first item of GetXsd as the document element, clears all items, and re-adds
		/// that element inside a sequence of an anonymous complex type on a new eDocuments root. A
		/// schema with root Form becomes eDocuments containing Form with minOccurs 0 and maxOccurs
		/// unbounded. Any other top-level items of the original schema are dropped.
		/// </summary>
		public static XmlSchema GetAggregatedDocumentXSDefinition(this priroRo doc)
		{
			XmlSchema schema = doc.GetXsd();
			XmlSchemaElement document = (XmlSchemaElement)schema.Items[0];
			schema.Items.Clear();
			document.MinOccurs = 0;
			document.MaxOccursString = "unbounded";
			XmlSchemaSequence sequence = new XmlSchemaSequence();
			sequence.Items.Add(document);
			XmlSchemaComplexType type = new XmlSchemaComplexType();
			type.Particle = sequence;
			XmlSchemaElement root = new XmlSchemaElement();
			root.Name = "eDocuments";
			root.SchemaType = type;
			schema.Items.Add(root);
			return schema;
		}
	}
}
