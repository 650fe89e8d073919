/*
 * A non-visual string input with no UI or validation type in JSON. When nothing is stored it falls
 * back to its DefaultValue. The other members all read the value through GetStringValue, so that
 * fallback applies to presentation, emptiness checks, XML and JSON output alike. The XML element
 * may be prefixed with the parent's name and may carry a noark4type attribute. The XSD element is
 * typed xs:string, either directly or as the base of a simple-type restriction.
 */
using System;
using System.Xml;
using System.Xml.Schema;
using eDocument.Core;
using eDocument.Core.ResponseGen.Json;
using eDocument.Core.Model;

namespace eDocument.Controls
{
    [Serializable]
    public class HiddenBox : InputField, INonVisual, IInputOfType<string>
    {
        public override string XsdDataType => "string";

        public HiddenBox() : base()
        {
            // TabIndex is fixed at 0 for this non-visual field.
            this.TabIndex = 0;
        }

        public override Field Clone()
        {
            HiddenBox copy = new HiddenBox();

            // HiddenBox declares no fields of its own, so CopyTo carries all the copied state.
            this.CopyTo(copy);
            return copy;
        }

        internal override string JsonUiType => null;

        public override string JsonValidationType => null;

        /// <summary>
        /// Returns the value of the field as a string.
        /// </summary>
        public override string GetPresentationStringValue(ICoreModel model, IFieldIdentificator containerIdentificator)
        {
            return GetStringValue(model, containerIdentificator);
        }

        /// <summary>
        /// Return the value of the field as a string.
        /// If the value is null and the field has a default value, the method will return the default value.
        /// </summary>
        public override string GetStringValue(ICoreModel model, IFieldIdentificator containerIdentificator)
        {
            string value = base.GetStringValue(model, containerIdentificator);

            // Only a null value falls back. A stored empty string stays empty, and when
            // DefaultValue is empty the result stays null.
            if (value == null && this.DefaultValue != String.Empty)
            {
                value = this.DefaultValue;
            }

            return value;
        }

        public string GetValue(ICoreModel model, IFieldIdentificator containerIdentificator)
        {
            return GetStringValue(model, containerIdentificator);
        }

        public override bool IsEmpty(ICoreModel model, IFieldIdentificator containerIdentificator)
        {
            string text = this.GetStringValue(model, containerIdentificator);
            // A whitespace-only value counts as not empty here, unlike in HasRequiredData.
            bool empty = text == null || text == String.Empty;
            return empty;
        }

        public override XmlElement GetXMLData(GetXMLDataRequest request)
        {
            XmlElement xmlElement;
                
            // When IncludeParentName is set, Parent must be non-null. For example, parent
            // "Applicant" and name "Id" give the element "Applicant.Id".
            if(request.IncludeParentName)
                xmlElement = request.XmlDocument.CreateElement(this.Parent.Name + '.' + this.Name);
            else
                xmlElement = request.XmlDocument.CreateElement(this.Name);


            string value = String.Empty;
            if (this.GetStringValue(request.Model, request.ContainerIdentificator) != null)
                value = this.GetStringValue(request.Model, request.ContainerIdentificator);
            // An empty value leaves the element without text. Otherwise the value is passed
            // through MultilineBox.RemoveIllegalXmlEntityRefs before it is stored.
            if (value != String.Empty)
            {
                xmlElement.InnerText = MultilineBox.RemoveIllegalXmlEntityRefs(value);
            }
            #region noark4type
            // The attribute is added only when Noark4Type has text.
            if (!String.IsNullOrEmpty(this.Noark4Type))
            {
                // attribute
                XmlAttribute attribute = request.XmlDocument.CreateAttribute("noark4type");
                attribute.Value = this.Noark4Type;
                xmlElement.Attributes.Append(attribute);
            }
            #endregion
            return xmlElement;
        }

        public override XmlSchemaElement GetXSDefinition()
        {
            XmlSchemaElement xSchemaElement = new XmlSchemaElement();
            xSchemaElement.Name = this.Name;


            // The qualified name points into the XML Schema namespace, so XsdDataType "string"
            // becomes xs:string.
            XmlQualifiedName qualifiedName = new XmlQualifiedName(this.XsdDataType, "http://www.w3.org/2001/XMLSchema");

            // With restrictions, the element gets an anonymous simple type whose restriction is
            // based on xs:string. No facets are added here.
            if (this.HasRestrictions())
            {
                XmlSchemaSimpleType simpleType = new XmlSchemaSimpleType();
                xSchemaElement.SchemaType = simpleType;

                XmlSchemaSimpleTypeRestriction simpleRestriction = new XmlSchemaSimpleTypeRestriction();
                simpleType.Content = simpleRestriction;

                // assign XmlQualifiedName to base - making the data type the base for restricions
                simpleRestriction.BaseTypeName = qualifiedName;
            }
            else
            {
                // assign XmlQualifiedName direct to element
                xSchemaElement.SchemaTypeName = qualifiedName;
            }

            return xSchemaElement;
        }

        #region IVariableInput Members

        public override bool HasRequiredData(ICoreModel model, IFieldIdentificator containerIdentificator)
        {
            string value = GetStringValue(model, containerIdentificator);
            // A value that is null, empty or only whitespace fails only when EvaluateRequired is
            // true, and EvaluateRequired runs only for such blank values. For example, "  " on a
            // required field returns false.
            if ((string.IsNullOrEmpty(value) || value.Trim().Length == 0) && EvaluateRequired(model, containerIdentificator))
            {
                return false;
            }
            return true;
        }

        public override void AppendJsonData(ICoreModel model, IFieldIdentificator container, Newtonsoft.Json.JsonWriter writer, Options options)
        {
            // Writes the string, or a JSON null when no value and no default exist.
            writer.WriteValue(GetValue(model, container));
        }
        #endregion
    }
}
