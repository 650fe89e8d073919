/*
 * Reads a form definition from XML and rebuilds it as an eDocument form through FormBuilder. The
 * constructor parses the text and binds the prefixes that every XPath query depends on. Convert
 * then sets the form caption and culture and walks each presentation page, turning each child
 * element into a control chosen by its element name. Fields are stacked down the page in 40-unit
 * rows, and group children are placed inside their panel from the panel's own origin. Tab order
 * and position are reset for each page, while the fallback-name counter runs for the life of the
 * instance.
 */
using Brevity;
using eDocument.Controls;
using eDocument.Core.Fluent;
using eDocument.Vapour.Actions;
using System;
using System.Globalization;
using System.Xml;
using System.Xml.XPath;

namespace eDocument.Integration.Kf
{
	public class Converter
	{
		private XmlDocumentWithNamespaces _kfSkjema;
		private XmlNamespaceManager _xmlNamespaceManager;
		private XmlNode _styleNode;
		/// <summary>
		/// CreatePage resets these three for each page, and SetFieldProperties hands out _tabIndex
		/// and stamps _xPos and _yPos on each new control.
		/// </summary>
		private int _tabIndex;
		private int _xPos;
		private int _yPos;
		/// <summary>
		/// Never reset, so fallback captions stay unique across all pages and across repeated
		/// Convert calls on one instance.
		/// </summary>
		private int _fieldCounter;

		public Converter(string xml)
		{
			_kfSkjema = xml.ToXml().RegisterNamespaces();

			_xmlNamespaceManager = new XmlNamespaceManager(_kfSkjema.NameTable);
			_xmlNamespaceManager.AddNamespace("ks", "http://skjema.ks.no/xml/ns/skjema");
			_xmlNamespaceManager.AddNamespace("xforms", "http://www.w3.org/2002/01/xforms");
			_xmlNamespaceManager.AddNamespace("xsd", "http://www.w3.org/2001/XMLSchema");
			_xmlNamespaceManager.AddNamespace("xsi", "http://www.w3.org/2001/XMLSchema-instance");
			_xmlNamespaceManager.AddNamespace("xsl", "http://www.w3.org/1999/XSL/Transform");

			// Looked up once and used in CreateField for every ref attribute; a form with no
			// ks:style section leaves it null and its fields get no style values.
			_styleNode = _kfSkjema.SelectSingleNode("/ks:form/ks:style", _xmlNamespaceManager);
		}

		public eDocument.DOM.priroRo Convert()
		{
			var builder = new FormBuilder();
			var form = builder.Form().Properties(f => SetFormProperties(f, _kfSkjema));
			CreatePages(form);
			return builder.Document;
		}

		private void CreatePages(IFormContext form)
		{
			// The page step has no prefix, so it matches only page elements in no namespace,
			// unlike the prefixed ks: ancestors.
			var pageNodes = _kfSkjema.SelectNodes("/ks:form/ks:presentation/page", _xmlNamespaceManager);
			foreach (XmlNode pageNode in pageNodes)
				CreatePage(form, pageNode);
		}

		private void CreatePage(IFormContext form, XmlNode pageNode)
		{
			_tabIndex = 1;
			_xPos = 10;
			_yPos = 10;
			var caption = pageNode.Select("label");
			var pageContext = form.Page(caption);
			CreateFields(pageNode, pageContext);
		}

		private void CreateFields(XmlNode pageNode, IPageContext pageContext)
		{
			// Every child node is passed on, including text and comment nodes; CreateField returns
			// null for those and they are skipped.
			foreach (XmlNode fieldNode in pageNode)
			{
				var newField = CreateField(fieldNode, pageContext);

				if (newField == null)
					continue;

				pageContext.AddField(newField);
				if (fieldNode.Name == "xforms:group")
				{
					var group = newField as Panel;
					if (group != null)
					{
						// Group children use coordinates relative to the panel. With three
						// children they land at y 0, 40 and 80, and yPos ends at 120, which is
						// then added to the page cursor so the next field starts below the group.
						var xPos = 0;
						var yPos = 0;
						foreach (XmlNode groupFieldNode in fieldNode)
						{
							var newGroupField = CreateField(groupFieldNode, pageContext);
							if (newGroupField == null)
								continue;

							newGroupField.XPos = xPos;
							newGroupField.YPos = yPos;
							yPos += 40;

							group.AddField(newGroupField);
						}
						_yPos += yPos;
					}
				}
				else
				{
					// Every other control, including a ks:html label, takes one 40-unit row.
					_yPos += 40;
				}
			}
		}

		private Field CreateField(XmlNode fieldNode, IPageContext pageContext)
		{
			// Incremented before the node type is known, so skipped nodes also use up a number,
			// and fallback names can jump from ukjentnavn1 to ukjentnavn3.
			_fieldCounter++;
			var caption = $"ukjentnavn{_fieldCounter}";
			var helpText = "";
			var noark4Type = "";
			var size = "";
			var maxLength = "";
			var rows = "";
			var cols = "";

			var labelNode = fieldNode.SelectSingleNode("xforms:label", _xmlNamespaceManager);
			// A missing or empty label keeps the generated fallback caption.
			if (labelNode != null && !string.IsNullOrEmpty(labelNode.InnerText))
				caption = labelNode.InnerText;

			var helpNode = fieldNode.SelectSingleNode("xforms:help", _xmlNamespaceManager);
			if (helpNode != null)
				helpText = helpNode.InnerText;

			// Attributes is null for non-element nodes such as text, so those reach the name
			// checks with empty values.
			if (fieldNode.Attributes != null)
			{
				var refAttribute = fieldNode.Attributes["ref"];
				if (refAttribute != null)
				{
					// The ref value is appended directly after the instance step, so it is
					// expected to start with a slash: a ref of "/a/b" looks up
					// /ks:form/xforms:model/instance/a/b.
					var instanceNode = _kfSkjema.SelectSingleNode($"/ks:form/xforms:model/instance{refAttribute.Value}", _xmlNamespaceManager);
					if (instanceNode != null)
					{
						var noark4TypeAttribute = instanceNode.Attributes["noark4type"];
						if (noark4TypeAttribute != null)
							noark4Type = noark4TypeAttribute.Value;
					}

					// The style class must be named with the full ref value. With no ks:style
					// section this stays null, and size, maxLength, rows and cols keep their empty
					// defaults.
					var classNode = _styleNode?.SelectSingleNode($"class[@name='{refAttribute.Value}']", _xmlNamespaceManager);
					if (classNode != null)
					{
						size = classNode.Select("size");
						maxLength = classNode.Select("maxLength");
						rows = classNode.Select("rows");
						cols = classNode.Select("cols");
					}
				}
			}

			// Label elements produce no control; this includes the page caption that CreatePage
			// already read.
			if (fieldNode.Name == "label")
			{
				return null;
			}

			if (fieldNode.Name == "xforms:group")
			{
				var group = new Panel();
				SetFieldProperties(group, caption, helpText, noark4Type);
				return group;
			}

			if (fieldNode.Name == "xforms:input")
			{
				var input = new TextBox();
				SetFieldProperties(input, caption, helpText, noark4Type);
				if (!string.IsNullOrEmpty(maxLength))
					input.MaxLength = maxLength.ToInt();
				return input;
			}

			if (fieldNode.Name == "xforms:textarea")
			{
				var textArea = new MultilineBox();
				SetFieldProperties(textArea, caption, helpText, noark4Type);
				if (!string.IsNullOrEmpty(cols))
					textArea.Columns = cols.ToInt();
				if (!string.IsNullOrEmpty(rows))
					textArea.Rows = rows.ToInt();
				if (!string.IsNullOrEmpty(maxLength))
					textArea.MaxLength = maxLength.ToInt();
				return textArea;
			}

			if (fieldNode.Name == "xforms:select1")
			{
				var itemNodes = fieldNode.SelectNodes("xforms:item", _xmlNamespaceManager);
				if (itemNodes != null)
				{
					// The control depends on the item count: one item gives a check box list, two
					// to five give a radio list, and more than five give a drop-down. Zero items
					// also falls into the radio branch, and no options are set.
					if (itemNodes.Count == 1)
					{
						var checkBoxList = new CheckBoxList();
						SetFieldProperties(checkBoxList, caption, helpText, noark4Type);
						CreateFieldOptions(checkBoxList, itemNodes);
						return checkBoxList;
					}

					if (itemNodes.Count <= 5)
					{
						var radioButtonList = new RadioButtonList();
						SetFieldProperties(radioButtonList, caption, helpText, noark4Type);
						CreateFieldOptions(radioButtonList, itemNodes);
						return radioButtonList;
					}

					if (itemNodes.Count > 5)
					{
						var dropDownList = new DropDownList();
						SetFieldProperties(dropDownList, caption, helpText, noark4Type);
						CreateFieldOptions(dropDownList, itemNodes);
						return dropDownList;
					}
				}
			}

			if (fieldNode.Name == "ks:html")
			{
				// The raw inner XML becomes the caption, and labels take no tab index.
				var label = new Label()
				{
					Caption = fieldNode.InnerXml,
					XPos = _xPos,
					YPos = _yPos
				};
				return label;
			}
			// Any other element name yields no control, and the caller skips it.
			return null;
		}

		private void CreateFieldOptions(MultipleChoiceControl multipleChoiceControl, XmlNodeList itemNodes)
		{
			var fieldOptionCollection = new FieldOptionCollection();
			foreach (XmlNode itemNode in itemNodes)
			{
				var fieldOption = new FieldOption();

				var captionNode = itemNode.SelectSingleNode("xforms:label", _xmlNamespaceManager);
				fieldOption.Caption = captionNode != null ? captionNode.InnerText : "";

				var valueNode = itemNode.SelectSingleNode("xforms:value", _xmlNamespaceManager);
				// An item without xforms:value leaves the option's Name at its default.
				if (valueNode != null)
					fieldOption.Name = valueNode.InnerText;

				fieldOptionCollection.Add(fieldOption);
			}

			// With no items, Options is left unassigned.
			if (fieldOptionCollection.Count > 0)
				multipleChoiceControl.Options = fieldOptionCollection;
		}

		private void SetFieldProperties(InputField input, string fieldCaption, string helpText, string noark4Type)
		{
			input.Caption = fieldCaption;
			input.HelpText = helpText;
			input.Noark4Type = noark4Type;
			// This is a post-increment, so the first field on each page gets tab index 1, the next
			// gets 2, and group children share the same sequence.
			input.TabIndex = _tabIndex++;
			input.XPos = _xPos;
			input.YPos = _yPos;
		}

		private static void SetFormProperties(eDocument.DOM.priroRo form, XmlDocumentWithNamespaces kfSkjema)
		{
			// The caption comes from formname under ks:forminfo, and the culture is fixed to the
			// one named "no".
			form.Caption = kfSkjema.Select("//ks:forminfo/formname");
			form.DefaultCulture = new CultureInfo("no");
		}
	}
}
