using System;
using System.Xml.Schema;
using System.Linq;
using System.Collections.Generic;
using Common.Logging;
using eDocument.DOM;
using eDocument.Core.Web;
using eDocument.Core.JsonSerializer;
using eDocument.Core.Util;
using eDocument.Controls;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace eDocument.Controls
{

	/// <summary>
	/// Kept so older forms still load and export. Version-7 JSON turns each option's target
	/// sections into conditional sections instead of navigation.
	/// </summary>
	[Serializable]
	/// <summary>
	/// Provides a way to navigate from a section to another by evaluating it's Value.
	/// Typically used as a way to skip sections where it's not necessary to enter information.
	/// Be sure to set the Required/Optional state of NextPageButton when adding a PathNavigator on a Section
	/// </summary>
	public class PathNavigatorControl : RadioButtonList
	{

		/// <summary>
		/// Initializes a new instance of the <see cref="PathNavigatorControl"/> class.
		/// </summary>
		public PathNavigatorControl() : this("", null)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="PathNavigatorControl"/> class.
		/// </summary>
		/// <param name="parent">The parent.</param>
		public PathNavigatorControl(ISection parent) : base("", parent)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="PathNavigatorControl"/> class.
		/// </summary>
		/// <param name="name">A name that uniquly identifies object.</param>
		/// <param name="parent">The parent.</param>
		public PathNavigatorControl(string name, ISection parent) : base(name, parent)
		{
		}


		/// <summary>
		/// Gets the XS definition.
		/// </summary>
		/// <returns></returns>
		public override XmlSchemaElement GetXSDefinition()
		{
			XmlSchemaElement element = new XmlSchemaElement();
			element.Name = this.Name;

			// Without options the element has no type, so any content is accepted. Unlike the base
			// class, no selectedOptionCaption attribute is declared.
			if (this.Options.Count > 0)
			{
				XmlSchemaComplexType type = new XmlSchemaComplexType();
				element.SchemaType = type;

				XmlSchemaSequence sequence = new XmlSchemaSequence();
				type.Particle = sequence;

				foreach (FieldOption option in Options)
				{
					XmlSchemaElement xs = option.GetXSDefinition();
					if (xs != null)
					{
						sequence.Items.Add(xs);
					}
				}

				// Add additional xml attribute to indicate which option was selected.
				XmlSchemaAttribute selectedAttr = new XmlSchemaAttribute();
				type.Attributes.Add(selectedAttr);
				selectedAttr.Name = "selectedOption";
				selectedAttr.SchemaTypeName = new System.Xml.XmlQualifiedName("string", "http://www.w3.org/2001/XMLSchema");
				if (this.Required)
				{
					selectedAttr.Use = System.Xml.Schema.XmlSchemaUse.Required;
				}
				else
				{
					selectedAttr.Use = System.Xml.Schema.XmlSchemaUse.Optional;
				}
			}
			return element;
		}

		public override Field Clone()
		{
			// CopyTo writes into a fresh PathNavigatorControl, so the clone keeps this type and is
			// not downgraded to RadioButtonList.
			PathNavigatorControl result = new PathNavigatorControl();
			this.CopyTo(result);
			return result;
		}

		public override JObject JsonSerialize(JsonSerializeContext context)
		{
			// The base JSON is returned unchanged. The converted sections are only collected into
			// context.Conditions for the serializer to emit separately.
			var json = base.JsonSerialize(context);

			// Special handling for path navigate now convert to a section that has rendering conditions.
			foreach(var option in Options)
			{
				if( option is PathNavigatorOption pathOption)
				{
					if( pathOption.GoToPath != null && pathOption.GoToPath.Sections != null && pathOption.GoToPath.Sections.Count > 0 )
					{
						Log.Warn( $"PathNavigator is no longer supported in priroro version 7 and higher. Use sections with conditions instead. Found pathNav '{pathOption.Caption}' containing {pathOption.GoToPath.Sections.Count} sections.");

						// Add a condition telling that these sections should be shown when this option is selected.
						// basically inverting the setup in ver. 6
						var _condition = new Condition()
						{
							 ConditionField = this,
							 ConditionValue = pathOption,
							 LogicalOperator = LogicalOperator.Equals
						};

						var conditionCollection = new ConditionCollection();

						// Add the condition at level 0
						conditionCollection.AddConditionInput(_condition);

						// The sections are referenced, not cloned, so the condition shares the
						// same Section objects as GoToPath.
						conditionCollection.TempPage = new List<Section>();

						foreach( var childSection in pathOption.GoToPath.Sections )
						{
							conditionCollection.TempPage.Add(childSection);
						}

						var conditionInfo = new JsonSerializeContext.ConditionInfo()
						{
							 Condition = conditionCollection,
							 ParentSection = this.Parent,
							 Type = "section"
						};

						context.Conditions.Add(conditionInfo);
					}
				}
			}

			return json;
		}

		internal override void JsonDeserialize(JObject json, eDocument.DOM.JsonDeserializeContext context)
		{
			// Loading always fails, so this control can only be written to JSON and never read
			// back from it.
			throw new NotSupportedException("PathNavigator is no longer supported in priroro-7. Use sections with conditions instead." );
		}

		private static readonly ILog Log = LogManager.GetLogger<PathNavigatorControl>();

	}
}
