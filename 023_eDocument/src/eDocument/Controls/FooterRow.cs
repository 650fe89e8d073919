/*
 * Holds the footer columns of a grid row template and builds their XML data and their XSD element,
 * both named "FooterRow". It can also clone the columns under a new parent and find a column field
 * by name. Only columns whose Field implements IInput contribute children to the XML data or the
 * schema.
 */
using System;
using System.Data;
using System.Xml;
using System.Xml.Schema;
using eDocument.Core;
using eDocument.Core.Model;

namespace eDocument.Controls
{
    [Serializable]
    public class FooterRow : IXSDefinable
    {
        /// <summary>
        /// Untyped list that the loops below read as FooterColumn items. Any other item type makes
        /// a foreach throw InvalidCastException.
        /// </summary>
        private System.Collections.ArrayList footerColums;

        /// <summary>
        /// The setter accepts null. GetXmlData and GetXSDefinition check for a null list, while
        /// Clone and GetFieldWithName iterate it directly.
        /// </summary>
        public System.Collections.ArrayList FooterColumns { get => footerColums; set => footerColums = value; }

		public FooterRow()
		{
			this.footerColums = new System.Collections.ArrayList();
        }

        public FooterRow Clone(RowTemplate parent)
        {
            FooterRow copy = new FooterRow();

            foreach (FooterColumn footerColumn in this.footerColums)
            {
                // Each column is cloned against the supplied parent, and the order of the original
                // list is kept.
                copy.footerColums.Add(footerColumn.Clone(parent));
            }

            return copy;
        }

        /// <summary>
        /// This method will search all the fields for a field with a matching name
        /// </summary>
        public INameable GetFieldWithName(string name)
        {
            // Returns the first match in column order using case-sensitive ordinal comparison.
            // Columns with a null Field or a Field that is not INameable are skipped, and null is
            // returned when nothing matches.
            if (name == null)
            {
                throw new ArgumentException("Name cannot be null");
            }

            INameable node = null;

            foreach (FooterColumn Field in this.FooterColumns)
            {
                if (Field.Field != null && 
                    (node = Field.Field as INameable) != null)
                {
                    if (node.Name == name)
                    {
                        return node;
                    }
                }
            }

            return null;
        }
        public XmlElement GetXmlData(GetXMLDataRequest request, ICoreModel model)
        {
            // The FooterRow element is always returned, even when there are no columns and it has
            // no children.
            XmlElement xmlData = request.XmlDocument.CreateElement("FooterRow");
            if (this.FooterColumns != null && this.FooterColumns.Count != 0)
            {
                foreach (FooterColumn Field in this.FooterColumns)
                {
                    if (Field.Field is IInput)
                    {
                        IInput fieldType = (IInput)Field.Field;
                        // Each input field renders its own element from the same request. The
                        // children are appended in column order.
                        XmlElement xmlChild = fieldType.GetXMLData(request);
                        xmlData.AppendChild(xmlChild);
                    }
                }
            }
            return xmlData;
        }

        public XmlSchemaElement GetXSDefinition()
        {
            XmlSchemaElement xSchemaElement = new XmlSchemaElement();
            xSchemaElement.Name = "FooterRow";
            // With columns present, the element must occur exactly once and gets an anonymous
            // complex type holding a sequence. With no columns, it has no type and keeps default
            // occurrence limits.
            if (this.FooterColumns != null && this.FooterColumns.Count > 0)
            {
                xSchemaElement.MinOccurs = decimal.One;
                xSchemaElement.MaxOccurs = decimal.One;
                XmlSchemaComplexType xmlSchemaComplexType = new XmlSchemaComplexType();
                xSchemaElement.SchemaType = xmlSchemaComplexType;
                XmlSchemaSequence xmlSchemaSequence = new XmlSchemaSequence();
                xmlSchemaComplexType.Particle = xmlSchemaSequence;
                foreach (FooterColumn FooterColumn in this.FooterColumns)
                {
                    if (FooterColumn.Field is IInput)
                    {
                        IInput fieldType = (IInput)FooterColumn.Field;
                        XmlSchemaElement xSchemaElementChild = fieldType.GetXSDefinition();
                        // A child that returns no definition is left out of the sequence.
                        if(xSchemaElementChild!=null)
                        {
                            xmlSchemaSequence.Items.Add(xSchemaElementChild);
                        }
                    }
                }
            }
            return xSchemaElement;
        }
    }
}
