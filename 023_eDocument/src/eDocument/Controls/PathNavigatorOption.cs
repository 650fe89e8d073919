/*
 * Represents one choice of a path-navigator field and turns it into XML and XSD. The constructor
 * stores the path the option leads to. GetXMLData writes an element whose boolean value attribute
 * shows whether the option is selected in the model, and nests the XML of that path's visible
 * sections only when it is selected. GetXSDefinition describes the same shape as a mixed complex
 * type with an optional sequence of section definitions and a required boolean attribute.
 */
using eDocument.Core;
using eDocument.Core.Model;
using eDocument.DOM;
using System;
using System.Data;
using System.Linq;
using System.Xml;
using System.Xml.Schema;

namespace eDocument.Controls
{
    [Serializable]
    public class PathNavigatorOption : FieldOption
    {
        private Path goToPath;

        public PathNavigatorOption()
        {

        }

        public PathNavigatorOption(string optionValue, string caption, IPath p, PathNavigatorControl parentPathNavigator) :
            base(optionValue, caption, parentPathNavigator)
        {
            // The cast throws InvalidCastException when p is some other IPath implementation,
            // while a null p is simply stored as null.
            GoToPath = (Path)p;
        }

        public Path GoToPath
        {
            get { return goToPath; }
            set { goToPath = value; }
        }

        public override XmlElement GetXMLData(GetXMLDataRequest request)
        {
            try
            {
                XmlElement node = null;
                // When parent naming is requested and the parent is an InputField, a parent named
                // Route and an option XmlFriendlyName of Home give an element named Route.Home; in
                // every other case the bare friendly name is used.
                if (request.IncludeParentName)
                {
                    if (ParentField is InputField)
                    {
                        node = request.XmlDocument.CreateElement(((InputField)ParentField).Name + "." + XmlFriendlyName);
                    }
                    else
                    {
                        node = request.XmlDocument.CreateElement(XmlFriendlyName);
                    }
                }
                else
                {
                    node = request.XmlDocument.CreateElement(XmlFriendlyName);
                }

                XmlAttribute attr = request.XmlDocument.CreateAttribute("value");
                if (IsSelected(request.Model, request.ContainerIdentificator))
                {
                    attr.Value = "true";

                    // Section content is written only for a selected option, and only for sections
                    // whose visibility evaluates true; sections that return null XML are skipped.
                    if (GoToPath != null)
                    {
                        if (GoToPath.Sections.Count > 0)
                        {
                            foreach (Section s in GoToPath.Sections)
                            {
                                if (s.EvaluateVisible(request.Model, null, true, true))
                                {
                                    XmlElement e = s.GetXmlData(request);
                                    if (e != null)
                                        node.AppendChild(e);
                                }
                            }
                        }
                    }
                }
                else
                {
                    // An unselected option has no child elements and carries false both as its
                    // text and in its value attribute.
                    attr.Value = "false";
                    node.InnerText = "false";
                }

                node.Attributes.Append(attr);

                return node;
            }
            catch (Exception e)
            {
                // Rewraps any failure with the option's name added to the message, and keeps the
                // original exception as the inner exception.
                throw new Exception("Error in PathNavigatorOption.GetXMLData(). PathNavigatorOption.Name = " + this.Name + " Exception: " + e.Message, e);
            }
        }

        public override XmlSchemaElement GetXSDefinition()
        {
            XmlSchemaElement element = new XmlSchemaElement();

            element.Name = Name;
            XmlSchemaComplexType ct = new XmlSchemaComplexType();
            // Mixed, because an unselected option carries "false" as text content.
            ct.IsMixed = true;
            element.SchemaType = ct;

            // With no path or no sections the type gets no particle, so it declares only text
            // content and the attribute.
            if (GoToPath != null && GoToPath.Sections.Count > 0)
            {
                XmlSchemaSequence ss = new XmlSchemaSequence();
                ct.Particle = ss;

                foreach (Section s in GoToPath.Sections)
                {
                    var xsdElement = s.GetXsdDefinition();
                    if (xsdElement != null)
                        ss.Items.Add(xsdElement);
                }
            }

            var attr = new XmlSchemaAttribute();
            ct.Attributes.Add(attr);
            attr.Name = "value";
            attr.SchemaTypeName = new XmlQualifiedName("boolean", "http://www.w3.org/2001/XMLSchema");
            attr.Use = XmlSchemaUse.Required;

            return element;
        }
    }
}
