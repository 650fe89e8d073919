/*
 * Base class for fields that write their own content into a document's XML metadata and its XSD.
 * The owner passes in the XML document and its metadata element through LoadXmlContext, and a
 * schema sequence through LoadXsdContext. After that, subclasses build nodes with the
 * CreateElement overloads and attach them with AddElement, AddNamespace and AddSchemaElement from
 * within GenerateXml and GenerateXsd. Each helper throws InvalidOperationException while its
 * context is unset. The context fields are not serialized, so a deserialized instance has no
 * context until it is loaded again.
 */
using System;
using System.ComponentModel;
using System.Xml;
using System.Xml.Schema;
using eDocument.Controls;
using eDocument.Core.Model;
using eDocument.DOM;
using Field = eDocument.Controls.Field;

namespace eDocument.Core
{
	[Serializable]
	public abstract class MetaGenerator : Field, IeDocumentCoreObject, ICaptionable, IPropertyGridObject
	{
		[NonSerialized]
		XmlDocument _xmlDocument = null;
		[NonSerialized]
		XmlElement _meta = null;
		[NonSerialized]
		XmlSchemaSequence _customElementSequence = null;
		
		/// <summary>
		/// Gets or sets the caption of the MetaGenerator.
		/// MetaGenerator inherits from <see cref="ICaptionable"/>, which is used in the document manager.
		/// </summary>
		[Browsable(true)]
		public virtual string Caption{
			get;set;
		}
		/// <summary>
		/// Returns a reference to <see cref="MetaGenerator"/>.
		/// MetaGenerator is a <see cref="IeDocumentCoreObject"/>.
		/// </summary>
		[Browsable(false)]
		public IeDocumentCoreObject CoreObject{
			// Always returns the instance itself; the setter discards whatever value it is given.
			get{ return this;}
			set{}
		}
		
		[NonSerialized]
		[Browsable(false)]
		public priroRo ParentForm;
		internal void LoadXmlContext(XmlDocument xml, XmlElement meta) {
			if (xml == null) throw new ArgumentNullException("xml");
			if (meta == null) throw new ArgumentNullException("meta");
			_xmlDocument = xml;
			_meta = meta;
		}
		/// <summary>
		/// Null is accepted here, and it leaves AddSchemaElement throwing.
		/// </summary>
		internal void LoadXsdContext(XmlSchemaSequence customElementSequence) {
			_customElementSequence = customElementSequence;
		}
		
		/// <summary>
		/// Generates the Xml for the implementing class
		/// </summary>
		public abstract void GenerateXml(Context context);
		
		/// <summary>
		/// Generates the Xsd for the implementing class. 
		/// </summary>
		public abstract void GenerateXsd();

		/// <summary>
		/// A shallow copy, as for validators: the clone shares the settings' referenced objects.
		/// </summary>
		public override Field Clone() {
			// MemberwiseClone also copies the loaded XML and XSD context references. A clone
			// therefore writes into the same metadata element and schema sequence as the original
			// until new context is loaded.
			return (Field)MemberwiseClone();
		}
		
		
		
		protected XmlElement CreateElement(string name) {
			if (_xmlDocument == null) throw new InvalidOperationException("You cannot modify the XML in this context");
			return _xmlDocument.CreateElement(name);
		}
		
		protected XmlElement CreateElement(string qualifiedName, string namespaceUri) {
			if (_xmlDocument == null) throw new InvalidOperationException("You cannot modify the XML in this context");
			return _xmlDocument.CreateElement(qualifiedName, namespaceUri);
		}
		
		protected XmlElement CreateElement(string prefix, string localName, string namespaceUri) {
			if (_xmlDocument == null) throw new InvalidOperationException("You cannot modify the XML in this context");
			return _xmlDocument.CreateElement(prefix, localName, namespaceUri);
		}
		
		protected void AddSchemaElement(XmlSchemaElement schemaElement) {
			if (_customElementSequence == null) throw new InvalidOperationException("You cannot modify the XML schema in this context.");
			_customElementSequence.Items.Add(schemaElement);
		}
		
		protected void AddNamespace(string prefix, string namespaceUri) {
			if (_meta == null) throw new InvalidOperationException("You cannot modify the XML in this context");
			if (namespaceUri == null) throw new ArgumentNullException("namespaceUri");
			if (string.IsNullOrEmpty(prefix)) throw new ArgumentException("Prefix cannot be null or empty string", "prefix");
			// The prefix becomes part of the attribute name, so an empty one would leave the bare
			// "xmlns:" as the name.
			_meta.SetAttribute("xmlns:" + prefix, namespaceUri);
		}
		
		protected void AddElement(XmlElement element) {
			if (_meta == null) throw new InvalidOperationException("You cannot modify the XML in this context");
			if (element == null) throw new ArgumentNullException("element");
			_meta.AppendChild(element);
		}

		/// <summary>
		/// Built and filled only inside this assembly. Subclasses elsewhere can read the model and
		/// form passed to GenerateXml but cannot replace them.
		/// </summary>
		public sealed class Context {
			internal Context() { }
			public ICoreModel Model { get; internal set; }
			public priroRo Form { get; internal set; }
		}
	}
}
