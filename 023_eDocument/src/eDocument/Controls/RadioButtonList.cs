using eDocument.Core;
using eDocument.DOM;
using System;
using System.Xml;
using System.Xml.Schema;
using eDocument.Core.Model;
using eDocument.Core.ResponseGen.Html;
using eDocument.Core.Util;

using Newtonsoft.Json;

namespace eDocument.Controls
{
	/// <summary>
	/// Provides the functionality of an ASP.NET RadioButtonList control that is hosted in a Panel control.
	/// </summary>
	[Serializable]
	public class RadioButtonList : MultipleChoiceControl
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="RadioButtonList"/> class.
		/// </summary>
		public RadioButtonList() : this(string.Empty, (ISection)null)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="RadioButtonList"/> class.
		/// </summary>
		/// <param name="parent">The parent.</param>
        public RadioButtonList(ISection parent) : this(string.Empty, parent)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="RadioButtonList"/> class.
        /// </summary>
        /// <param name="name">A name that uniquly identifies object.</param>
        /// <param name="parent">The parent.</param>
        public RadioButtonList(string name, ISection parent) : base(name, parent)
		{
		}

		public override Field Clone()
		{
			RadioButtonList result = new RadioButtonList();
			this.CopyTo(result);
			return result;
		}

		internal override string JsonUiType => "radiobuttonlist";
		public override string JsonValidationType => null;

		/// <summary>
		/// Gets the number of chars in the longest option caption if control is vertical, otherwise sum of chars in all captions.
		/// </summary>
		public int Width
		{
			// Width is measured in characters, not pixels. A vertical list is as wide as its
			// longest caption. A horizontal list sums all captions, with no allowance for spacing,
			// and a null caption throws.
			get
			{
				if( this.Vertical )
				{
					int maxWidth = this.Options.LongestOptionChars;
					return maxWidth;
				}
				else
				{
					// Horizontal control
					// Aggregate the width of all option captions.
					int totalWidth = 0;
					foreach( FieldOption ofo in this.Options )
					{
						totalWidth += ofo.Caption.Length;
					}
					return totalWidth;
				}
			}
		}

		/// <summary>
		/// Gets the XML data.
		/// </summary>
		/// <returns>Returns the XML representation of the structure for specified Model</returns>
		public override XmlElement GetXMLData(eDocument.Core.GetXMLDataRequest request)
		{
			XmlElement e;
			// With IncludeParentName the element name is "Parent.Name", for example
			// "Section1.Choice". That requires a non-null Parent.
			if (request.IncludeParentName)
			{
				e = request.XmlDocument.CreateElement(this.Parent.Name + "." + this.Name);
			}
			else
			{
				e = request.XmlDocument.CreateElement(this.Name);
			}

			// Add field type
			XmlAttribute fieldTypeAttr = request.XmlDocument.CreateAttribute("fieldtype");
			e.Attributes.Append(fieldTypeAttr);
			fieldTypeAttr.Value = this.GetType().FullName;
			// Both selection attributes are always appended, even when nothing is selected. In
			// that case they stay as empty strings rather than being absent.
			XmlAttribute selectedAttr = request.XmlDocument.CreateAttribute("selectedOption");
			e.Attributes.Append(selectedAttr);

			XmlAttribute selectedAttrCaption = request.XmlDocument.CreateAttribute("selectedOptionCaption");
			e.Attributes.Append(selectedAttrCaption);


			XmlElement fo;
			// This branch runs for key fields, for a null option list, or for an empty option
			// list. In those cases selection comes from GetSelectedOptions. Otherwise each local
			// option is tested directly.
			if (!(!this.IsKeyField() && this.Options != null) || (this.Options != null && this.Options.Count == 0))
			{
				//Current model is saved, use it to see what options are checked.
				IFieldOption[] selectedOptions = this.GetSelectedOptions(request.Model, request.ContainerIdentificator);
				if (selectedOptions != null)
				{
					foreach (var op in selectedOptions)
					{
						// The cast assumes every selected option is a FieldOption. If several are
						// returned, the attributes hold the last one.
						var option = (FieldOption)op;
						selectedAttr.Value = NamingUtil.Instance.GetAttributteValue(option.Name);
						selectedAttrCaption.Value = NamingUtil.Instance.GetAttributteValue(option.Caption);

						// This is a crud for backwards compatability. In the past all options were added to external representation on check state afterwards.
						if (GenerateXmlElementsForAllOptions == null || GenerateXmlElementsForAllOptions.Value == true)
						{
							fo = option.GetXMLData(request);
							e.AppendChild(fo);
						}
					}
				}
			}
			else
			{
				// If this module contains options, serve those instead. It's the default way until V6 localized things.
				if (this.Options != null && this.Options.Count > 0)
				{
					for (int i = 0; i < this.Options.Count; i++)
					{
						FieldOption option = this.Options[i];
						// ParentField is set before IsSelected is called, so each option can
						// evaluate against this field.
						option.ParentField = this;

						if (option.IsSelected(request.Model, request.ContainerIdentificator))
						{
							selectedAttr.Value = NamingUtil.Instance.GetAttributteValue(option.Name);
							selectedAttrCaption.Value = NamingUtil.Instance.GetAttributteValue(option.Caption);
						}

						if (GenerateXmlElementsForAllOptions == null || GenerateXmlElementsForAllOptions.Value == true)
						{
							fo = option.GetXMLData(request);
							e.AppendChild(fo);
						}
					}
				}

			}
			return e;
		}

		public override void AppendJsonData(eDocument.Core.Model.ICoreModel model, eDocument.Core.Model.IFieldIdentificator container, JsonWriter writer, eDocument.Core.ResponseGen.Json.Options options)
		{
			IFieldOption[] selectedOptions = GetSelectedOptions(model, container);
			if (selectedOptions == null || selectedOptions.Length == 0)
			{
				writer.WriteNull();
				return;
			}
			// Only the first selected option's Name is written. A missing selection becomes JSON
			// null, not an empty string.
			IFieldOption selected = selectedOptions[0];
			writer.WriteValue(selected.Name);
		}


		/// <summary>
		/// Gets the XS definition.
		/// </summary>
		/// <returns></returns>
		public override XmlSchemaElement GetXSDefinition()
		{
			XmlSchemaElement element = new XmlSchemaElement() {Name = this.Name};

			if (this.Options.Count > 0)
			{
				XmlSchemaComplexType type = new XmlSchemaComplexType();
				element.SchemaType = type;

				XmlSchemaSequence sequence = new XmlSchemaSequence();
				type.Particle = sequence;

				foreach (FieldOption option in this.Options)
				{
					XmlSchemaElement xs = option.GetXSDefinition();
					if (xs != null)
						sequence.Items.Add(xs);
				}

				// Add additional xml attribute to indicate which option was selected.
				XmlSchemaAttribute selectedAttr = new XmlSchemaAttribute();
				type.Attributes.Add(selectedAttr);
				selectedAttr.Name = "selectedOption";
				selectedAttr.SchemaTypeName = new System.Xml.XmlQualifiedName("string", "http://www.w3.org/2001/XMLSchema");

				XmlSchemaAttribute selectedAttr2 = new XmlSchemaAttribute();
				type.Attributes.Add(selectedAttr2);
				selectedAttr2.Name = "selectedOptionCaption";
				selectedAttr2.SchemaTypeName = new System.Xml.XmlQualifiedName("string", "http://www.w3.org/2001/XMLSchema");

				// Only selectedOption follows Required. selectedOptionCaption is always optional.
				if (this.Required)
				{
					selectedAttr.Use = XmlSchemaUse.Required;
				}
				else
				{
					selectedAttr.Use = XmlSchemaUse.Optional;
				}
			}
			return element;
		}

		/// <summary>
		/// Gets the string representation fitted for document presentation.
		/// This method is most commonly used when populating document like doc, html (xml+foxpro)
		/// </summary>
    	public override string GetPresentationStringValue(eDocument.Core.Model.ICoreModel model, eDocument.Core.Model.IFieldIdentificator containerIdentificator)
		{
			// Presents the caption, not the name, of the first selected option. With no selection
			// it returns an empty string.
			IFieldOption[] selected = this.GetSelectedOptions(model, containerIdentificator);
			if (selected != null && selected.Length > 0)
			{
				return selected[0].Caption;
			}
			else
				return string.Empty;
		}
	}
}
