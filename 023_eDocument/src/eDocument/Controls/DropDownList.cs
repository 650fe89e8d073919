/*
 * Single-choice option field whose own setting, InsertBlankItem, decides whether an empty entry
 * exists. When that setting is off and nothing is stored, IsSelected treats the first option as
 * selected and GetStringValue returns that option's model value. GetXMLData writes the field as an
 * element carrying fieldtype and the selected option's name and caption, and GetXSDefinition
 * describes the matching schema. AppendJsonData and GetPresentationStringValue report the first
 * selected option. Clone and CopyTo duplicate the field, including the flag.
 */
using eDocument.Core;
using eDocument.DOM;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Xml;
using System.Xml.Schema;
using eDocument.Core.Model;
using eDocument.Core.ResponseGen.Json;
using Newtonsoft.Json;
using eDocument.Core.Util;
using System.Data;
using System.Linq;
using eDocument.Core.JsonSerializer;

namespace eDocument.Controls
{
    [Serializable]
    public class DropDownList : MultipleChoiceControl
    {
        /// <summary>
        /// InsertBlankItem is serialized in both Designer and Viewer modes. The same constant
        /// serves as the constructor default and as the SerializeDefault on the attribute.
        /// </summary>
        const string JsonProperty_InsertBlankItem = "insertBlankItem";
        const bool DefaultInsertBlankItem = true;
        bool insertBlankItem;

        [JsonSerializable(JsonProperty_InsertBlankItem, JsonSerializeContext.Mode.Designer | JsonSerializeContext.Mode.Viewer, SerializeDefault = DefaultInsertBlankItem)]
        public bool InsertBlankItem
        {
            get { return insertBlankItem; }
            set { insertBlankItem = value; }
        }




        public DropDownList(ISection parent) : base(parent)
        {
            InsertBlankItem = DefaultInsertBlankItem;

        }

        public DropDownList()
        {
            InsertBlankItem = DefaultInsertBlankItem;
        }

        public override XmlElement GetXMLData(GetXMLDataRequest request)
        {
            XmlElement retElement;
            // When the request asks for it, the element name is prefixed with the parent's name
            // and a dot: parent "A" and field "B" give element "A.B".
            if (request.IncludeParentName)
                retElement = request.XmlDocument.CreateElement(Parent.Name + "." + Name);
            else
                retElement = request.XmlDocument.CreateElement(Name);

            // fieldtype holds the runtime class's full name, so subclasses report their own type.
            XmlAttribute typeAttribute = request.XmlDocument.CreateAttribute("fieldtype");
            retElement.Attributes.Append(typeAttribute);
            typeAttribute.Value = this.GetType().FullName;

            // Both selection attributes are appended empty up front and stay empty when no option
            // is selected.
            XmlAttribute selectedOptionAttribute = request.XmlDocument.CreateAttribute("selectedOption");
            retElement.Attributes.Append(selectedOptionAttribute);

            XmlAttribute selectedOptionCaption = request.XmlDocument.CreateAttribute("selectedOptionCaption");
            retElement.Attributes.Append(selectedOptionCaption);

            // The noark4type attribute is written only when Noark4Type is neither null nor empty.
            if (!string.IsNullOrEmpty(Noark4Type))
            {
                XmlAttribute noark4type = request.XmlDocument.CreateAttribute("noark4type");
                noark4type.Value = Noark4Type;
                retElement.Attributes.Append(noark4type);

            }
            
            
            
            // Key fields and fields without options take their options from GetSelectedOptions
            // instead of from the Options collection. In this branch only selected options become
            // child elements.
            if (IsKeyField() || this.Options == null || this.Options != null && Options.Count == 0)
            {
                    
                IFieldOption[] selectedOptions = GetSelectedOptions(request.Model, request.ContainerIdentificator);

                // den lister opp referansene til feltene
                if(selectedOptions != null) 
                foreach (IFieldOption o in selectedOptions)
                {
                    // Casts to the concrete FieldOption; an IFieldOption of another class throws
                    // InvalidCastException here.
                    FieldOption option = (FieldOption)o;

                    // With several selected options, each one overwrites the two attributes, so
                    // the last one wins.
                    selectedOptionAttribute.Value = NamingUtil.Instance.GetAttributteValue(option.Name);
                    selectedOptionCaption.Value = NamingUtil.Instance.GetAttributteValue(option.Caption);

                    // den lister opp alle keyvalues til feltene
                    
                    if (!this.GenerateXmlElementsForAllOptions.HasValue || this.GenerateXmlElementsForAllOptions.Value)
                    {
                        XmlElement optionElement = option.GetXMLData(request);
                        retElement.AppendChild(optionElement);
                    }
                }
            
            }
            else
            {
                if (this.Options != null && Options.Count > 0)
                {

                for (int i = 0; i < Options.Count; i++)
                {
                    FieldOption option = Options[i];
                    // Each option gets this field as ParentField before IsSelected and GetXMLData
                    // are called on it.
                    option.ParentField = this;
                    
                    
                        // Only the selected option fills the attributes. Every option, selected or
                        // not, still becomes a child element subject to the setting below.
                        if (option.IsSelected(request.Model, request.ContainerIdentificator))
                        {
                            selectedOptionAttribute.Value = NamingUtil.Instance.GetAttributteValue(option.Name);
                            selectedOptionCaption.Value = NamingUtil.Instance.GetAttributteValue(option.Caption);

                        }

                        // den lister opp alle keyvalues til feltene
                        if (!this.GenerateXmlElementsForAllOptions.HasValue || this.GenerateXmlElementsForAllOptions.Value)
                        {
                            XmlElement optionElement = option.GetXMLData(request);
                            retElement.AppendChild(optionElement);
                        }
                    

                }
                }
            }

            return retElement;
        }




        

        #region IXmlSpecificationWriter Members




        public override void AppendJsonData(ICoreModel model, IFieldIdentificator container, JsonWriter writer, Options options1 )
        {
            // This takes the first selected option; an empty or null selection writes JSON null,
            // as RadioButtonList does.
            IFieldOption[] selectedOptions = GetSelectedOptions(model, container);
            if (selectedOptions == null || selectedOptions.Length == 0)
            {
                writer.WriteNull();
                return;
            }
            IFieldOption selectedOption = selectedOptions[0];
            writer.WriteValue(selectedOption.Name);
        }

        public override XmlSchemaElement GetXSDefinition()
        {
            // Without options, the element has only its name and no schema type.
            XmlSchemaElement retElement = new XmlSchemaElement() { Name = this.Name};
            // Add options
            if (this.Options.Count > 0)
            {
                XmlSchemaComplexType cType;
                XmlSchemaSequence optionSequence;

                cType = new XmlSchemaComplexType();
                retElement.SchemaType = cType;
                // Option sequence
                optionSequence = new XmlSchemaSequence();
                cType.Particle = optionSequence;
                foreach (FieldOption option in Options)
                {
                    // An option whose schema definition is null is left out of the sequence.
                    XmlSchemaElement optionElement = option.GetXSDefinition();
                    if (optionElement != null)
                        optionSequence.Items.Add(optionElement);
                }

                // Add selectedAttribute
                XmlSchemaAttribute selectedOptionAttribute = new XmlSchemaAttribute();
                cType.Attributes.Add(selectedOptionAttribute);
                selectedOptionAttribute.Name = "selectedOption";
                selectedOptionAttribute.SchemaTypeName = new XmlQualifiedName("string", "http://www.w3.org/2001/XMLSchema");

                // Add selectedAttribute
                XmlSchemaAttribute selectedOptionCaption = new XmlSchemaAttribute();
                cType.Attributes.Add(selectedOptionCaption);
                selectedOptionCaption.Name = "selectedOptionCaption";
                selectedOptionCaption.SchemaTypeName = new XmlQualifiedName("string", "http://www.w3.org/2001/XMLSchema");


                // Only selectedOption follows Required; selectedOptionCaption keeps the
                // XmlSchemaAttribute default use.
                if (Required)
                    selectedOptionAttribute.Use = XmlSchemaUse.Required;
                else
                    selectedOptionAttribute.Use = XmlSchemaUse.Optional;

            }

            return retElement;
        }
        #endregion
        #region Clone/CopyTo

        public override Field Clone()
        {
            DropDownList field = new DropDownList();
            CopyTo(field);
            return field;
        }

        public override void CopyTo(Field to)
        {
            base.CopyTo(to);
            DropDownList f = (DropDownList)to;
            // Copies the raw flag after the base has copied its own part.
            f.insertBlankItem = this.insertBlankItem;


           
        }
        #endregion



        public override string GetPresentationStringValue(ICoreModel model, IFieldIdentificator containerIdentificator)
        {
            // Returns the caption of the first selected option, or an empty string when the
            // selection is null or empty.
            IFieldOption[] selectedOptions =  GetSelectedOptions(model, containerIdentificator);
            if (selectedOptions != null && selectedOptions.Length > 0)
            {
                return selectedOptions[0].Caption;
            }
            else
                return string.Empty;
        }

        public override bool IsSelected(IFieldOption option, ICoreModel model, IFieldIdentificator container)
        {
            bool selected =  base.IsSelected(option, model, container);
            if (selected==false)
            {
                // Used when the base says an option is not selected. The first option counts as
                // selected if the field is empty, no blank item is inserted, and the option is the
                // same reference as Options[0]. Example: with options A, B and C, InsertBlankItem
                // false and nothing stored, A is selected and B and C are not. With
                // InsertBlankItem true, none of them is selected.
                if (this.IsEmpty(model, container) && Options.Count > 0 && !InsertBlankItem && option == Options[0])
                {
                    selected = true;
                }
                return selected;
            }
            return selected;
        }

        internal override string JsonUiType
        {
            get { return "dropdownlist"; }
        }

        public override string JsonValidationType
        {
            // No validation type is reported for this control.
            get { return null; }
        }

        public override string GetStringValue(ICoreModel model, IFieldIdentificator containerIdentificator)
        {
            // A stored value that is not blank always wins.
            string value =base.GetStringValue(model, containerIdentificator);
            if (!string.IsNullOrWhiteSpace(value))
                return value;

            bool optionsExists = (Options != null && Options.Count > 0);
            // With no blank item, the first option's ModelValue is returned, matching IsSelected.
            // With a blank item or no options, the base value comes back unchanged, even if it is
            // null or whitespace.
            if (optionsExists && !InsertBlankItem && (Options[0] != null))
            {
                return Options[0].ModelValue;
            }
            else
                return value;

          }
    }
}
