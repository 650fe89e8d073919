/*
 * Models one whole form: a root Path of sections and fields, plus form-level calculations,
 * prefills, validators, field relations, value transfers, conditions and meta generators.
 * JsonDeserialize builds it from designer JSON and BinaryDeserialize from bytes; it is written
 * back by JsonSerialize in Designer or Viewer mode, by BinarySerialize and Save, or as
 * submitted-data XML with a matching XSD. Most queries walk Path → Section (and nested
 * SectionGroup) → Field → Panel or DataGrid, and follow PathNavigatorControl options into their
 * GoToPath. GetFieldsOfType and GetFieldsOfInterface cache their lists per instance. Localization
 * makes one pass over every IResourceLookup object the form holds.
 */
using Brevity;
using eDocument.Controls;
using eDocument.Controls.Calculation;
using eDocument.Controls.FieldRelations;
using eDocument.Controls.Validators;
using eDocument.Core;
using eDocument.Core.Fluent;
using static eDocument.Core.Fluent.Conditionally;
using eDocument.Core.Model;
using eDocument.Core.PropertyLayer;
using eDocument.Core.Resources;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Text;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using eDocument.Core.ResponseGen.FriendlyPdf;
using eDocument.Core.Util;
using Field = eDocument.Controls.Field;
using DataGrid = eDocument.Controls.DataGrid;
using MultipleChoiceControl = eDocument.Controls.MultipleChoiceControl;
using Panel = eDocument.Controls.Panel;


namespace eDocument.DOM
{
	/// <summary>
	/// The priroRo class represents an design-time document.
    /// <para>An priroRo object will hold a separation of state per each request. This separation happens when one create a new instance of a form via priroRo.GetInstance(). The tree of SectionInstances and FieldInstances will then be isolated per that instance of priroRo.</para>
	/// </summary>
	[Serializable]
	public partial class priroRo : IeDocumentCoreObject, ICaptionable, IResourceLookup, IDocument, IPropertyLayerTarget
	{
		#region Public fields

		/// <summary>
		/// Created on first use through the private Hashtable property. In this class the only key
		/// stored in it is "ReadMoreControl".
		/// </summary>
		private Hashtable hashtable;

        /// <summary>
        /// Paths searched by GetAllSections, GetFieldsOfInterface, the name and id lookups and
        /// resource collection. Most other traversals start from RootPath instead, and the shown
        /// constructors do not add rootPath to this collection.
        /// </summary>
        private PathCollection pathList = new PathCollection();

        /// <summary>
        /// Start of the page tree. Assigning it through RootPath also points the path's
        /// ParentEDocument back at this form. The constructor creates one, so a new form never
        /// starts without a root path.
        /// </summary>
        private Path rootPath;

        /// <summary>
        /// Backs Caption. It is also the fallback source for Name, the meta template name in XML
        /// output and the Dublin Core title that JsonSerialize writes.
        /// </summary>
        private string title;

        /// <summary>
        /// Raw name as set. The Name getter ignores it when it is empty or equals "Dokument". The
        /// ResourceKey setter fills it in while it is still empty.
        /// </summary>
        private string name;

        /// <summary>
        /// Created on first read of DublinCoreMeta, so that getter never hands back null.
        /// </summary>
        private DublinCoreMeta _dublinCoreMeta;

        public const string ResourceSeparator = "_";
        /// <summary>
        /// Model meta key whose value is the payment JSON that GetMetaXmlData reads to build the
        /// PaymentInfo element.
        /// </summary>
        public const string MetaName_PaymentInfo = "priroro:PaymentInfo";
        /// <summary>
        /// Resource key under which GetResources stores the sorted property layer names, and from
        /// which SetResources reads them back before any property is set.
        /// </summary>
        internal const string ResourceKey_Layers = "___priroro_layers";
        /// <summary>
        /// JSON property names shared by JsonDeserialize, JsonDeserializeMeta and JsonSerialize.
        /// Some of them (id, fields, name, pages, parentSectionId) are also read inside condition,
        /// calculation and sign-job entries.
        /// </summary>
        private const string JsonProperty_Caption = "caption";
        private const string JsonProperty_Name = "name";
        private const string JsonProperty_Id = "id";
        private const string JsonProperty_ResourceKey = "resourceKey";
        private const string JsonProperty_PdfHelpText = "pdfTopText";
        private const string JsonProperty_PdfFooterText = "pdfFooterText";
        private const string JsonProperty_Fields = "fields";
        private const string JsonProperty_Pages = "pages";
        private const string JsonProperty_Width = "width";
        private const string JsonProperty_Conditions = "conditions";
        private const string JsonProperty_Calculations = "calculations";
        private const string JsonProperty_ParentSectionId = "parentSectionId";
        private const string JsonProperty_ReadMore = "readMore";
        private const string JsonProperty_Url = "url";
        private const string JsonProperty_Meta = "meta";
        private const string JsonProperty_DublinCore = "dublinCore";
        private const string JsonProperty_Description = "description";
        private const string JsonProperty_Contributor = "contributor";
        private const string JsonProperty_Coverage = "coverage";
        private const string JsonProperty_Type = "type";
        private const string JsonProperty_Subject = "subject";
        private const string JsonProperty_Format = "format";
        private const string JsonProperty_Date = "date";
        private const string JsonProperty_Identifier = "identifier";
        private const string JsonProperty_LosSubject = "losSubject";
        private const string JsonProperty_Source = "source";
        private const string JsonProperty_Relation = "relation";
        private const string JsonProperty_Rights = "rights";
        private const string JsonProperty_Language = "language";
        private const string JsonProperty_Title = "title";
        private const string JsonProperty_Publisher = "publisher";
        private const string JsonProperty_PaymentFixedAmount = "PaymentFixedAmount";
        /// <summary>
        /// Written by JsonSerialize only in Designer mode, and read back by JsonDeserialize into
        /// DifiSignTitle and DifiSignMessage.
        /// </summary>
        private const string JsonProperty_DifiSignTitle = "difiSignTitle";
        private const string JsonProperty_DifiSignMessage = "difiSignMessage";
        /// <summary>
        /// Keys that JsonSerialize merges into the metaGenerators entry of a generator whose
        /// runtime type is named SignJob.
        /// </summary>
        private const string JsonProperty_MultiSignAvailableDay = "multiSignAvailableDay";
        private const string JsonProperty_MultiSignMessage = "multiSignMessage";
        private const string JsonProperty_MultiSignSigners = "multiSignSigners";
        private const string JsonProperty_MultiSignTitle = "multiSignTitle";
        private const string JsonProperty_MultiSignType = "multiSignType";

        /// <summary>
        /// Backing values, written only when PropertyLayerAttribute.Set reports that it did not
        /// take the value itself.
        /// </summary>
        private string _difiSignTitle;
        private string _difiSignMessage;
        /// <summary>
        /// Created on first access through PropertyLayerStorage. Both GetResources and SetResources
        /// touch it, so it exists after either runs.
        /// </summary>
        private DictionaryPropertyLayerStorage _propertyLayerStorage;

		/// <summary>
		/// Validators of this belbeVex.
		/// </summary>
        internal IEnumerable<IValidator> Validators
		{
			// Falls back to a new list when the backing field is null. The list is exposed only as
			// IEnumerable, so additions go through AddValidator.
			get
			{
				return _validators ?? (_validators = new List<IValidator>());
			}
		}

        /// <summary>
        /// Filled by AddValidator and by JsonDeserialize through it. Validate runs these after all
        /// sections, and JsonSerialize writes them per mode.
        /// </summary>
        private List<IValidator> _validators = new List<IValidator>();

		/// <summary>
		/// Gets the Calculations in the form. Note: Calculations belonging to sections are not returned in this collection.
		/// </summary>
		public List<Calculation> Calculations { get; } = new List<Calculation>();

		/// <summary>
		/// JsonSerialize writes this as a string, and JsonDeserialize reads it back through
		/// JsonRead&lt;int&gt; only when the property is present.
		/// </summary>
		public int? Width { get; set; }

		public double? PaymentMinimumAmount { get; set; }

		public double? PaymentMaximumAmount { get; set; }

		/// <summary>
		/// JsonDeserialize always assigns this, with 0 when the JSON has no usable value.
		/// JsonSerialize writes it only in Designer mode, and writes 0 as well, because the
		/// nullable writer skips only null.
		/// </summary>
		public double? PaymentFixedAmount { get; set; }

		public PaymentType? PaymentType { get; set; }

		/// <summary>
		/// Gets or sets the identifier of the form.
		/// </summary>
		public string Id { get; set; }

        /// <summary>
        /// Holds prefills. AddPrefill ignores repeats, while JsonDeserialize adds entries here
        /// directly and skips that check.
        /// </summary>
        private IList<IExecutable> _prefills = new List<IExecutable>();

	    /// <summary>
	    /// Relations registered by AddFieldRelation, which sets each one's ParentEDocument.
	    /// GetFieldRelations combines these with relations found among fields.
	    /// </summary>
	    private IList<FieldRelation> _fieldRelations = new List<FieldRelation>();
		/// <summary>
		/// Transfers registered by AddValueTransfers. JsonValidation reports any of them that lacks
		/// a source or a destination field.
		/// </summary>
		private IList<ValueTransferer> _valueTransfers = new List<ValueTransferer>();

		/// <summary>
		/// Gets or sets the resource key that may be used for example as a lookup in resource files.
		/// </summary>
		public string ResourceKey
		{
			// A null or empty key reads as "DOCUMENT", so the getter never returns an empty key
			// even on a fresh form.
			get { if (string.IsNullOrEmpty(_resourceKey)) return "DOCUMENT"; else return _resourceKey; }
            set
            {
                // Setting a key also names an unnamed form. When name is null or empty, the key
                // becomes the raw name: ResourceKey = "X" on a new form leaves name as "X".
                _resourceKey = value;
                if (string.IsNullOrEmpty(name))
                    name = value;
            }
		}

        /// <summary>
        /// Gets or sets the Dublin Core Metadata (DCMeta).
        /// </summary>
        /// <value>The Dublin Core Metadata (DCMeta).</value>
        [Localizable("Meta")]
        public DublinCoreMeta DublinCoreMeta
        {
            get
            {
                if (_dublinCoreMeta == null)
                {
                    _dublinCoreMeta = new DublinCoreMeta();
                }
                return _dublinCoreMeta;
            }
            set { _dublinCoreMeta = value; }
        }

		internal void AddFieldRelation(FieldRelation fieldRelation)
		{
			// Rejects null, points the relation at this form, then stores it. There is no
			// duplicate check here, unlike AddPrefill.
			if (fieldRelation == null) throw new ArgumentNullException("fieldRelation");
			fieldRelation.ParentEDocument = this;
			_fieldRelations.Add(fieldRelation);
		}

		public IEnumerable<FieldRelation> FieldRelations
		{
			get
			{
				return _fieldRelations ?? (_fieldRelations = new List<FieldRelation>());
			}
		}

		/// <summary>
		/// Gets an enumerator of all the ValueTransfer-objects belonging to this form instance.
		/// </summary>
		public IEnumerable<ValueTransferer> ValueTransfers
		{
			get
			{
				return _valueTransfers ?? (_valueTransfers = new List<ValueTransferer>());
			}
		}

		/// <summary>
		/// Dift signing meta title
		/// </summary>
		[Localizable("DifiSign.Title")]
		public string DifiSignTitle
		{
            // The getter returns PropertyLayerAttribute.Get for this form, given the backing
            // field. The setter writes the backing field only when PropertyLayerAttribute.Set
            // returns false.
            [Core.PropertyLayer.PropertyLayer(null)]
            get { return PropertyLayerAttribute.Get(this, _difiSignTitle); }
            [Core.PropertyLayer.PropertyLayer(null)]
            set { if (!PropertyLayerAttribute.Set(this, value)) _difiSignTitle = value; }
		}

		/// <summary>
		/// Dift signing meta message
		/// </summary>
		[Localizable("DifiSign.Message")]
		public string DifiSignMessage
		{
            // Same layering as DifiSignTitle, with its own backing field.
            [Core.PropertyLayer.PropertyLayer(null)]
            get { return PropertyLayerAttribute.Get(this, _difiSignMessage); }
            [Core.PropertyLayer.PropertyLayer(null)]
            set { if (!PropertyLayerAttribute.Set(this, value)) _difiSignMessage = value; }
		}

	    /// <summary>
	    /// Gets the readmoreControl
	    /// </summary>
	    public ReadMoreControl ReadMoreControl
	    {
	        get
	        {
	            // Creates and stores an empty control on first read, so callers such as
	            // JsonDeserialize and resource collection can add items without a null check.
	            var value = Hashtable["ReadMoreControl"];
	            if (value == null)
                {
	                Hashtable["ReadMoreControl"] = new ReadMoreControl();
	            }
	            return (ReadMoreControl)Hashtable["ReadMoreControl"];
	        }
	        set
	        {
	            // Storing null only defers creation: the next read stores and returns a fresh
	            // empty control.
	            Hashtable["ReadMoreControl"] = value;
	        }
	    }

		/// <summary>
		/// Gets or sets the title, exposed in the view to users that fill out the form.
		/// </summary>
		[Localizable("Caption")]
		public string Caption
		{
			get
			{
				return this.title;
			}
			set
			{
				this.title = value;
			}
		}

		/// <summary>
		/// Gets or sets a custom object associated with this priroRo object.
		/// </summary>
		[XmlIgnore]
		private Hashtable Hashtable
		{
			get
			{
				return hashtable ?? (hashtable = new Hashtable());
			}
			set
			{
				hashtable = value;
			}
		}

		/// <summary>
		/// Gets or sets the name, which is a name for unique identification of belbeVex.
		/// </summary>
		public string Name
		{
			get
			{
				// Order of resolution: a raw name that is neither empty nor "Dokument", then the
				// title, then the literal "undefined". Both sources pass through
				// NamingUtil.Instance.GetName. With name "Dokument" and title "Application", the
				// title is used. The result also names the form's element in the XML and the XSD.
				if (!string.IsNullOrEmpty(name) && name != "Dokument")
					return Core.Util.NamingUtil.Instance.GetName(name);
				else if (title != null)
					return Core.Util.NamingUtil.Instance.GetName(title);
				else
					return "undefined";
			}

			set
			{
				// Stores the raw value. The getter transforms it on every read, so the value read
				// back can differ from the one assigned.
				name = value;
			}
		}

		/// <summary>
		/// Gets or sets the root path.
		/// </summary>
		/// <value>The root path.</value>
		public Path RootPath
		{
			get { return rootPath; }
			set
			{
				// A null path is stored as is. A non-null one gets this form as ParentEDocument
				// before anything can walk it.
				rootPath = value;
				if (rootPath != null)
					rootPath.ParentEDocument = this;
			}
		}

		public PathCollection PathList
		{
			get { return pathList; }
			set { pathList = value; }
		}

		/// <summary>
		/// Stays null until it is set or first read. JsonSerialize writes defaultCulture only when
		/// this field is non-null.
		/// </summary>
		private CultureInfo _defaultCulture;

		/// <summary>
		/// Gets or sets the default culture. Used for validation messages, date formats taken from this.
		/// </summary>
		/// <value>The default culture.</value>
		public CultureInfo DefaultCulture
		{
			get
			{
				// On first read of an unset value, the thread's current culture is stored and then
				// kept, so later changes to the thread culture do not affect this form.
				if (_defaultCulture == null)
				{
					_defaultCulture = CultureInfo.CurrentCulture;
				}
				return _defaultCulture;
			}
			set { _defaultCulture = value; }
		}

		/// <summary>
		/// Gets or sets the PDF signatures.
		/// </summary>
		/// <value>The PDF signatures.</value>
		[Localizable]
		public List<Core.ResponseGen.FriendlyPdf.Signature> PdfSignatures
        {
			get { return _pdfSignatures; }
			set { _pdfSignatures = value; }
		}

		/// <summary>
		/// Gets or sets the help text in the PDF.
		/// </summary>
		/// <value>The PDF help text.</value>
		[Localizable("PDFHelpText")]
		public string PdfHelpText { get => _pdfHelpText; set => _pdfHelpText = value; }

		/// <summary>
		/// Gets or sets the footer text in the PDF.
		/// </summary>
		/// <value>The PDF footer text.</value>
		[Localizable("PDFFooterText")]
		public string PdfFooterText { get => _pdfFooterText; set => _pdfFooterText = value; }

		/// <summary>
		/// Gets or sets if pdf signatures are made in the submitted pdf
		/// </summary>
		/// <value>SignaturesInSubmittedPDF.</value>
		public bool SignaturesInSubmittedPDF { get; set; }

		/// <summary>
		/// Gets the first page.
		/// </summary>
		/// <value>The first page.</value>
		public Section FirstPage
		{
			get
			{
				// Null when there is no root path; otherwise the root path decides which section
				// is first.
				if (RootPath == null) return null;
				else return RootPath.FirstPage;
			}
		}

		/// <summary>
		/// Gets the meta generators. These generate xml and xsd based on input given by the user.
		/// </summary>
		public List<MetaGenerator> MetaGenerators
		{
			get
			{
				return _metaGenerators ?? (_metaGenerators = new List<MetaGenerator>());
			}
			// Assigning null stores an empty list, so GetMetaXmlData, GetMetaXsDefinition and
			// JsonSerialize can count generators without a null check.
			set { _metaGenerators = (value ?? new List<MetaGenerator>()); }
		}

		/// <summary>
		/// Each generator adds content to the Custom block in both the meta XML and the meta XSD.
		/// Sign-job generators are also carried through JSON.
		/// </summary>
		private List<MetaGenerator> _metaGenerators = new List<MetaGenerator>();

		#endregion

		#region XML/XSD methods

		/// <summary>
		/// Gets all Section-objects in the priroRo, including the ones contained in section groups.
		/// </summary>
		public SectionCollection GetAllSections()
		{
			SectionCollection result = new SectionCollection();
			if (pathList == null) return result;
			// Depth-first over every path in PathList, with each group listed before its children:
			// path sections [A, G(B, C), D] give A, G, B, C, D. A null PathList gives an empty
			// collection.
			foreach (Path path in pathList)
			{
				GetSectionsHelper(result, path);
			}
			return result;
		}

		private void GetSectionsHelper(SectionCollection result, ISectionContainer sectionContainer)
		{
			// Recurses only into SectionGroup entries. A null Sections list ends that branch
			// quietly.
			var sections = sectionContainer.Sections;
			if (sections == null) return;
			foreach (var section in sections)
			{
				result.Add(section);
				SectionGroup childSectionGroup = section as SectionGroup;
				if (childSectionGroup != null)
					GetSectionsHelper(result, childSectionGroup);
			}
		}

		/// <summary>
		/// Cache for GetFieldsOfType, keyed by type name and flag. Because it is NonSerialized it
		/// may be null after deserialization, so GetFieldsOfType recreates it when needed.
		/// </summary>
		[NonSerialized]
		private Dictionary<string, IEnumerable> _fieldsOfType = new Dictionary<string, IEnumerable>();

		/// <summary>
		/// Gets a list of fields requal or implementing the given type. This method is fast because designer calls it several times, resulting in cached list.
		/// </summary>
		/// <typeparam name="T"></typeparam>
		/// <param name="useCache"></param>
		/// <param name="checkSubclass">if set to <c>true</c> [check subclass].</param>
		/// <returns></returns>
		public IList<T> GetFieldsOfType<T>(bool checkSubclass = false, bool useCache = true) where T : class
		{
			// typeof(T) prints as its full type name, so T = Ns.Foo with checkSubclass false gives
			// the key "Ns.Foo_False".
			var key = string.Format("{0}_{1}", typeof(T), checkSubclass);
			var result = new List<T>();
			if (useCache)
			{
				if (_fieldsOfType == null) _fieldsOfType = new Dictionary<string, IEnumerable>();
				// On a hit, the stored list comes back as is. On a miss, the still-empty list is
				// stored first and filled afterwards through the same reference, so the cached
				// list is the one returned. Later changes to the form are not reflected. A call
				// with useCache false neither reads nor writes the cache.
				if (_fieldsOfType.ContainsKey(key)) return _fieldsOfType[key] as IList<T>;
				_fieldsOfType[key] = result;
			}
			// Form-level calculations come first, then prefills, then the fields of the root
			// path's sections. A null-returning section call is skipped.
			if (Calculations != null)
			{

				foreach (var field in Calculations)
				{
					var typedField = field as T;
					if (typedField != null) result.Add(typedField);
				}
			}
			if (Prefills != null)
			{
				foreach (var field in Prefills)
				{
					var typedField = field as T;
					if (typedField != null) result.Add(typedField);
				}
			}

			return GetFieldsOfTypeIteratePath<T>(RootPath, result);
		}

		private IList<T> GetFieldsOfTypeIteratePath<T>(Path p, IList<T> fields) where T : class
		{
			// Only the given path's own sections are visited here, and each one's
			// Section.GetFieldsOfType(true) result is appended to the shared list.
			foreach (var section in p.Sections)
			{
				var sectionFields = section.GetFieldsOfType<T>(true);
				if (sectionFields == null) continue;
				foreach (var field in sectionFields)
					fields.Add(field);
			}
			return fields;
		}

		/// <summary>
		/// Gets the XML schema for the priroRo.
		/// </summary>
		public XmlSchema GetXsd()
		{
			// Top element "belbeVex" holds a sequence of Meta followed by the form element, which
			// is the same order GetDocumentDataXml writes. XSDDocument.NEWCreateXSDDocument
			// supplies the schema shell.
			XmlSchema xmlSchema = XSDDocument.NEWCreateXSDDocument();

			// Create a top element

			XmlSchemaElement documentElement = new XmlSchemaElement();
			documentElement.Name = "belbeVex";

			//SchemaType of this element defines what that element contains.
			XmlSchemaComplexType elContainer = new XmlSchemaComplexType();
			documentElement.SchemaType = elContainer;

			XmlSchemaSequence sequence = new XmlSchemaSequence();
			elContainer.Particle = sequence;

			XmlSchemaElement metaEl = GetMetaXsDefinition();
			XmlSchemaElement inputEl = GetXsDefinition();
			sequence.Items.Add(metaEl);
			sequence.Items.Add(inputEl);
			xmlSchema.Items.Add(documentElement);
			return xmlSchema;
		}

		/// <summary>
		/// Gets the inner xsd-element defintions.
		/// </summary>
		private XmlSchemaElement GetXsDefinition()
		{
			// The element takes the form's Name, so it matches the element that GetXmlData
			// creates. With no root sections the element gets no SchemaType. Otherwise each root
			// section contributes its own definition, in order.
			var documentElement = new XmlSchemaElement() { Name = (this.Name) };
			//SchemaType of this element defines what that element contains.
			if (RootPath.Sections.Count > 0)
			{
				var elContainer = new XmlSchemaComplexType();
				documentElement.SchemaType = elContainer;

				var sequence = new XmlSchemaSequence();
				elContainer.Particle = sequence;

				foreach (var section in rootPath.Sections)
				{
					var sectionEl = section.GetXsdDefinition();
					sequence.Items.Add(sectionEl);
				}
			}
			return documentElement;
		}

		/// <summary>
		/// Gets the XML document of the filled input form.
		/// </summary>
		/// <param name="model">The model.</param>
		public XmlDocument GetXml(ICoreModel model)
		{
			return GetXml(model, false);
		}

        public XmlDocument GetXml(ICoreModel model, bool includeAttachmentData)
        {
            // Binary file data of attachments is left out of the XML unless includeAttachmentData
            // is true.
            var request = new GetXMLDataRequest(model);
            request.IncludeFileDataBinaryInXml = includeAttachmentData;
            return GetDocumentDataXml(request);
        }

        public XmlDocument GetDocumentDataXml(GetXMLDataRequest request)
        {
            // A new document replaces any XmlDocument already on the request. Every element
            // created below, and inside the sections, comes from this document, which
            // XmlNode.AppendChild needs because it refuses nodes created by another document.
            request.XmlDocument = XMLDocument.CreateXmlDocument();

            // The root carries a default namespace attribute. Meta is appended before the form
            // data, matching the sequence declared in GetXsd.
            XmlElement documentElement = request.XmlDocument.CreateElement("belbeVex");
            XmlAttribute attr = request.XmlDocument.CreateAttribute("xmlns");
            attr.Value = "http://www.belbevex.no";
            documentElement.Attributes.Append(attr);

            XmlElement metaEl = GetMetaXmlData(request);
            documentElement.AppendChild(metaEl);
            XmlElement docEl = GetXmlData(request);
            documentElement.AppendChild(docEl);

            request.XmlDocument.AppendChild(documentElement);
            return request.XmlDocument;
        }

		private XmlElement GetXmlData(GetXMLDataRequest request)
		{
            // The element is named by Name, matching GetXsDefinition. Only root-path sections
            // visible for request.Model are written, in order, and a section that returns null
            // adds nothing.
            var documentElement = request.XmlDocument.CreateElement(Name);
			if (rootPath.Sections.Count > 0)
			{
				foreach (var section in rootPath.Sections)
				{
					if (section.EvaluateVisible(request.Model))
					{
                        var xmlSection = section.GetXmlData(request);
						if (xmlSection != null)
						{
							documentElement.AppendChild(xmlSection);
						}
					}
				}
			}
			return documentElement;
		}

		/// <summary>
		/// Gets the fields on and after section.
		/// </summary>
		/// <param name="section">The section.</param>
		/// <returns></returns>
		public IEnumerable<Field> GetFieldsOnAndAfterSection(Section section)
		{
			// Shorthand for the overload below with onlyInput set to true.
			return GetFieldsOnAndAfterSection(section, true);
		}

		/// <summary>
		/// Gets the fields on and after section.
		/// </summary>
		/// <param name="section">The section.</param>
		/// <param name="onlyInput">if set to <c>true</c> [only input].</param>
		/// <returns></returns>
		public IEnumerable<Field> GetFieldsOnAndAfterSection(Section section, bool onlyInput)
		{
			FieldCollection result = new FieldCollection();

			// The start container is the section's Path, or its SectionGroup when the section sits
			// in one. Iteration therefore stays at that level and does not go on into later
			// sections of the outer path.
			ISectionContainer sectionContainer = section.Parent;
			if (section.IsSectionGroupContained())
			{
				sectionContainer = section.ParentSectionGroup;
			}

			ForwardIteratePath(sectionContainer, result, section, onlyInput);

			return result;
		}

		private static void ForwardIteratePath(ISectionContainer sectionContainer, FieldCollection fields, Section section, bool onlyInput)
		{

			int currentSectionIndex;

			// A null section means start from the first section. Otherwise iteration starts at the
			// section's own index, so that section is included; it is expected to belong to this
			// container. Container [A, B, C] with section B yields the fields of B, then of C.
			List<Section> sections = sectionContainer.Sections.ToList();
			if (section == null)
			{
				currentSectionIndex = 0;
			}
			else
			{
				currentSectionIndex = sections.IndexOf(section);
			}

			for (; currentSectionIndex < sections.Count; currentSectionIndex++)
			{
				Section currentSection = sections[currentSectionIndex];
				for (int j = 0; j < currentSection.FieldCount; j++)
				{
					Field field = currentSection.GetField(j);

					// With onlyInput, only fields implementing IInput are kept; without it, every
					// field is kept. Panels are opened afterwards whether or not the panel itself
					// was kept.
					if (onlyInput && field is IInput)
						fields.Add(field);
					else if (!onlyInput)
						fields.Add(field);

					Panel panel = field as Panel;
					if (panel == null) continue;
					IteratePanel(panel, fields, onlyInput);
				}
			}
		}

		private static void IteratePanel(Panel panel, FieldCollection fields, bool onlyInput)
		{
			// Depth-first: each child is added before the contents of a nested panel, so panel
			// order is preserved at every depth. A null field list adds nothing.
			var panelFields = panel.GetFields();
			if (panelFields == null) return;
			foreach (var field in panelFields)
			{
				if (onlyInput && field is IInput)
					fields.Add(field);
				else if (!onlyInput)
					fields.Add(field);

				if (field is Panel)
				{
					IteratePanel(field as Panel, fields, onlyInput);
				}
			}
		}

		/// <summary>
		/// Gets all fields of the form, including fields residing in sections. Fields to the left on the same path as the section is not returnedd.
		/// </summary>
		/// <param name="section">The section from which the method will iterate. Fields to the left of this section is ignored. This will decrease workload considerably.</param>
		/// <returns></returns>
		public IEnumerable<Field> GetFieldsBeforeAndOnSection(Section section)
		{
			FieldCollection result = new FieldCollection();

			// The starting path is the section's Parent, so section must not be null here even
			// though ReverseIteratePath itself accepts null.
			Path path = section.Parent;

			ReverseIteratePath(path, result, section);

			return result;
		}
		
		private void ReverseIteratePath(Path path, FieldCollection fields, Section section)
		{
		    int i;
		    // By default the list is the path's sections. When the section sits in a SectionGroup,
		    // that group's sections are used instead. With section null, the walk starts at the
		    // last section.
		    IList<Section> feltene = new List<Section>(path.Sections);
			if (section == null)
			{
				i = feltene.Count - 1;
			}
			else
			{
				if (section.ParentSectionGroup != null)
					feltene = section.ParentSectionGroup.Sections;
				i = feltene.IndexOf(section);
			}

			// Walks back from the start index to 0, including the start section: with [A, B, C]
			// and section B, B's input fields and then A's are added. Only direct InputField
			// children of each section are taken; panel contents are not opened.
			while (i >= 0)
			{
				Section foundSection = feltene[i];
				for (int j = 0; j < foundSection.FieldCount; j++)
				{
                    if(foundSection.GetField(j) is  InputField)
					    fields.Add(foundSection.GetField(j));
				}
			    i--;
			}


			// Test på om seksjonen er i en seksjonsgruppe. Finner da forrige seksjon en level opp og henter data i denne.
			if (path.ParentOption != null)
			{
				// The path of the section that owns the navigator field is preferred. When that
				// section has no parent path, path.Parent is used, and the walk resumes there,
				// starting at that section.
				Path parentPath = path.ParentOption.ParentField.Parent.Parent;
				if (parentPath == null)
				{
					parentPath = path.Parent;
				}
				Section parentSection = path.ParentOption.ParentField.Parent;

				ReverseIteratePath(parentPath, fields, parentSection);
			}
		}



		/// <summary>
        /// Gets all code fields.
        /// </summary>
        /// <returns>ArrayList</returns>
        public ArrayList GetCodeFields(ICoreModel model = null)
        {

            // Starts at RootPath only. With a model, unselected navigator paths, invisible
            // sections and invisible fields are skipped. Without one, every path reachable through
            // navigator options is walked.
            var list = new ArrayList();
            GetCodeFieldsFromPath(RootPath, list, model);
            return list;
        }

        /// <summary>
        /// Gets the code fields from section.
        /// </summary>
        /// <param name="s">The section.</param>
        /// <param name="fields">The fields.</param>
        /// <param name="model"></param>
        /// <returns>ArrayList.</returns>
        private ArrayList GetCodeFieldsFromSection(Section s, ArrayList fields, ICoreModel model = null)
        {
            for (var j = 0; j < s.FieldCount; j++)
            {
                Field field = s.GetField(j);
                InputField iField = field as InputField;
                if (iField == null) continue;
                if (model != null)
                {
                    if (!field.EvaluateVisible(model)) continue;
                }



                // A panel without its own Code is opened one level: its visible InputField
                // children go to AddCodeFieldToList, which drops those without a Code, including
                // deeper panels. A panel that has a Code is added as a single field.
                if (iField is Panel && String.IsNullOrEmpty(iField.Code))
                {
                    Panel p = iField as Panel;
                    List<Field> pl = p.GetFields();
                    if (pl == null || pl.Count == 0) continue;
                    foreach (Field subField in pl)
                    {
                        if (model != null)
                        {
                            if (!subField.EvaluateVisible(model)) continue;
                        }
                        InputField ifField = subField as InputField;
                        if (ifField == null) continue;
                        AddCodeFieldToList(ifField, fields, model);
                    }
                }
                else
                    AddCodeFieldToList(iField, fields, model);
            }
            return fields;
        }

	    private void AddCodeFieldToList(InputField inputField, ArrayList fields, ICoreModel model)
	    {
	        // Fields without a Code are dropped. A PathNavigatorControl with a Code also pulls in
	        // the code fields of each option's GoToPath, and GetCodeFieldsFromPath then skips
	        // paths the model has not selected.
	        if (String.IsNullOrEmpty(inputField.Code)) return;
	        fields.Add(inputField);
	        if (inputField is PathNavigatorControl)
	        {
	            foreach (PathNavigatorOption po in ((PathNavigatorControl)inputField).Options)
	            {
	                if (po.GoToPath != null)
	                {
	                    GetCodeFieldsFromPath(po.GoToPath, fields, model);	                    
	                }
	            }
	        }
	    }

	    /// <summary>
        /// Gets the code fields from path.
        /// </summary>
        /// <param name="p">The path.</param>
        /// <param name="fields">The fields.</param>
        /// <param name="model"></param>
        /// <returns>ArrayList.</returns>
        private ArrayList GetCodeFieldsFromPath(Path p, ArrayList fields, ICoreModel model = null)
        {
            // Without a model every path is walked. With one, a path not selected in that model
            // contributes nothing, and invisible sections are passed over.
            if (model != null && !p.IsSelected(model))
                return fields;

            foreach (var s in p.Sections)
            {
                if (model != null)
                    if (!s.EvaluateVisible(model)) continue;
                GetCodeFieldsFromSection(s, fields, model);
            }


            return fields;
        }

        /// <summary>
        /// Gets the PDF fields.
        /// </summary>
        /// <returns>PdfField[].</returns>
        public PdfField[] GetPdfFields(ICoreModel model)
        {
            var list = new ArrayList();
            GetPdfFieldsFromPath(rootPath, list, model);
            // The helpers collect into an untyped ArrayList that is then converted to PdfField[].
            // ArrayList.ToArray(Type) requires every item to be a PdfField, and every add below
            // creates one.
            var result = (PdfField[])list.ToArray(typeof(PdfField));
            return result;
        }

        /// <summary>
        /// Gets the PDF fields from section.
        /// </summary>
        /// <param name="s">The section.</param>
        /// <param name="fields">The fields.</param>
        /// <param name="model"></param>
        private void GetPdfFieldsFromSection(Section s, ArrayList fields, ICoreModel model)
        {
            for (var j = 0; j < s.FieldCount; j++)
            {
                var field = s.GetField(j);
                var iField = field as InputField;
                if (iField == null) continue;
                // Hidden fields are skipped together with their grids, panels, options and linked
                // paths. A field gets its own entry only when it has a PdfKey, but its sub-parts
                // are inspected even when it has none.
                if (!iField.EvaluateVisible(model)) continue;
                if (!string.IsNullOrEmpty(iField.PdfKey))
                {
                    var pdf = new PdfField
                    {
                        Container = null,
                        InputField = iField,
                        PdfKey = iField.PdfKey
                    };
                    fields.Add(pdf);
                }

                var dg = iField as DataGrid;
                if (dg != null)
                {
                    GetPdfFieldsFromDataGrid(dg, fields, model, null);
                }

                var panel = iField as Panel;
                if (panel != null)
                {
                    GetPdfFieldsFromPanel(panel, fields, model, null);
                }

                var mult = iField as MultipleChoiceControl;
                if (mult != null)
                {
                    GetPdfFieldsFromMultipleChoiceControl(mult, fields, model);
                }

                var pcon = iField as PathNavigatorControl;
                if (pcon != null)
                {
                    foreach (PathNavigatorOption option in pcon.Options)
                    {
                        option.ParentField = iField;
                        // ParentField is set on each option before IsSelected is asked. Only
                        // selected options with a target path are followed, so PDF fields come
                        // from the branch taken in the model.
                        if (option.GoToPath != null && pcon.IsSelected(option, model))
                        {
                            GetPdfFieldsFromPath(option.GoToPath, fields, model);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Gets the PDF fields from a data grid.
        /// </summary>
        /// <param name="dataGrid">The data grid.</param>
        /// <param name="fields">The fields.</param>
        /// <param name="model">The model.</param>
        /// <param name="container"></param>
        internal void GetPdfFieldsFromDataGrid(DataGrid dataGrid, ArrayList fields, ICoreModel model, IFieldIdentificator container)
        {
            // delta is the next numeric suffix and i counts non-empty rows; empty rows are skipped
            // before either advances. Example with PdfKeyIncrementStartIndex 1,
            // StartPdfKeyIncrementOnRowIndex 1 and key "amount": row 0 keeps "amount", row 1
            // becomes "amount1", and row 2 becomes "amount2".
            int delta = dataGrid.PdfKeyIncrementStartIndex;
            int i = 0;
            var rows = dataGrid.GetRowInstances(model, container);

            for (int j = 0; j < rows.Length; ++j )
            {
                RowInstance row = rows[j];
                if (row.IsEmpty(model)) continue;
                // Columns are read only when the row template has at least one column. A null
                // column, or a column without a field, is skipped.
                if (dataGrid.RowTemplate != null && dataGrid.RowTemplate.RowColumns != null && dataGrid.RowTemplate.ColumnCount != 0)
                {
                    for (var ii = 0; ii < dataGrid.RowTemplate.ColumnCount; ii++)
                    {
                        var rowC = dataGrid.RowTemplate[ii];
                        if (rowC != null && rowC.Field != null)
                        {
                            var qq = rowC.Field as IInput;

                            if (qq != null)
                            {
                                if (qq.PdfKey != null && qq.PdfKey.Length > 0)
                                {
                                    var pdf = new PdfField();
                                    fields.Add(pdf);

                                    // Each entry is tied to its row through a FieldIdentificator
                                    // built from the row instance id, so one column field yields a
                                    // separate value for each row.
                                    pdf.Container = new FieldIdentificator(row.RowInstanceID);

                                    pdf.InputField = qq;
                                    pdf.PdfKey = qq.PdfKey;
                                    if (i >= dataGrid.StartPdfKeyIncrementOnRowIndex)
                                    {
                                        pdf.PdfKey += delta.ToString();
                                    }
                                }

                                // Option keys inside a grid always get the current delta suffix,
                                // even on rows before StartPdfKeyIncrementOnRowIndex. In the
                                // example above, an option key "yes" becomes "yes1" on row 0.
                                // ParentField is pointed at the column's field.
                                if (qq is MultipleChoiceControl)
                                {
                                    var mult = (MultipleChoiceControl)qq;
                                    foreach (FieldOption c in mult.Options)
                                    {
                                        if (c.PdfKey != null && c.PdfKey.Length > 0)
                                        {
                                            c.ParentField = rowC.Field;
                                            var pdf2 = new PdfField();
                                            fields.Add(pdf2);

                                            pdf2.Container = new FieldIdentificator(row.RowInstanceID);

                                            pdf2.InputField = c;
                                            pdf2.PdfKey = c.PdfKey + delta.ToString();
                                        }
                                    }
                                }

                            }
                        }

                    }
                }
                // delta advances only from the threshold row onward, so the first suffixed row
                // gets PdfKeyIncrementStartIndex itself.
                if (i >= dataGrid.StartPdfKeyIncrementOnRowIndex)
                {
                    delta++;
                }
                i++;
            }
            // Footer fields are added once, after all rows, with their plain PdfKey and no
            // container assigned.
            if (dataGrid.FooterRow != null && dataGrid.FooterRow.FooterColumns != null)
            {
                foreach (FooterColumn fooC in dataGrid.FooterRow.FooterColumns) // Footer
                {
                    var qq = fooC.Field as IInput;
                    if (qq != null)
                    {
                        if (!string.IsNullOrEmpty(qq.PdfKey))
                        {
                            var pdf = new PdfField();
                            pdf.InputField = qq;
                            pdf.PdfKey = qq.PdfKey;
                            fields.Add(pdf);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Gets the PDF fields from a panel.
        /// </summary>
        /// <param name="f">The f.</param>
        /// <param name="fields">The fields.</param>
        /// <param name="model">The model.</param>
        /// <param name="container"></param>
        private static void GetPdfFieldsFromPanel(Panel f, ArrayList fields, ICoreModel model, IFieldIdentificator container)
        {
            // One pass is made for each row instance that GetPanelRowInstances returns, and i
            // numbers the rows. The first row keeps the plain PdfKey and later rows append i, so
            // key "addr" over three rows gives "addr", "addr1", "addr2". A null row list adds
            // nothing.
            var rs = f.GetPanelRowInstances(model, container);
            if (rs == null) return;
            int i = 0;
            foreach (var r2 in rs)
            {
                foreach (var r in f.GetFields())
                {
                    // Nested panels are walked with the current row as their container, and option
                    // lists are added, before the InputField and visibility checks below; both
                    // therefore happen once per row. Options found here get no container and no
                    // row suffix.
                    var w = r as Panel;
                    if (w != null)
                        GetPdfFieldsFromPanel(w, fields, model, r2);

                    var mult = r as MultipleChoiceControl;
                    if (mult != null)
                        GetPdfFieldsFromMultipleChoiceControl(mult, fields, model);

                    var ffi = r as InputField;
                    if (ffi == null) continue;
                    // Visibility is judged against the current row, so a field can be present in
                    // some rows and absent from others.
                    if (!ffi.EvaluateVisible(model, r2)) continue;

                    if (!string.IsNullOrEmpty(ffi.PdfKey))
                    {
                        var pdf = new PdfField();
                        pdf.Container = r2;

                        pdf.InputField = ffi;


                        if (i > 0)
                            pdf.PdfKey = ffi.PdfKey + i;
                        else
                            pdf.PdfKey = ffi.PdfKey;


                        fields.Add(pdf);

                    }

                }
                i++;
            }
        }

        /// <summary>
        /// Gets the PDF fields from multiple choice control.
        /// </summary>
        /// <param name="f">The f.</param>
        /// <param name="fields">The fields.</param>
        /// <param name="model">The model.</param>
        private static void GetPdfFieldsFromMultipleChoiceControl(MultipleChoiceControl f, ArrayList fields, ICoreModel model)
        {
            // Each option with a PdfKey becomes its own PdfField, with no container and no suffix.
            // ParentField is pointed at the control before the entry is made.
            foreach (FieldOption c in f.Options)
            {
                if (!string.IsNullOrEmpty(c.PdfKey))
                {
                    c.ParentField = f;
                    var pdf = new PdfField();
                    pdf.Container = null;
                    pdf.InputField = c;
                    pdf.PdfKey = c.PdfKey;
                    fields.Add(pdf);
                }
            }
        }

        /// <summary>
        /// Gets the PDF fields from path.
        /// </summary>
        /// <param name="p">The path.</param>
        /// <param name="fields">The fields.</param>
        /// <param name="model"> </param>
        /// <returns>System.Collections.ArrayList.</returns>
        private ArrayList GetPdfFieldsFromPath(Path p, ArrayList fields, ICoreModel model)
        {
            // Sections hidden for the model are skipped whole; visible ones are handled field by
            // field.
            foreach (var s in p.Sections)
            {
                if (s.EvaluateVisible(model))
                {
                    GetPdfFieldsFromSection(s, fields, model);
                }
            }
            return fields;
        }

        /// <summary>
        /// Cached fields of interface.
        /// </summary>
        [NonSerialized]
        private Dictionary<Type, ArrayList> _fieldsOfInterface = new Dictionary<Type, ArrayList>();

        /// <summary>
        /// Gets a list of fields of the provided interface type
        /// </summary>
        /// <param name="type">The object type to search for.</param>
        /// <returns></returns>
        public ArrayList GetFieldsOfInterface(Type type)
        {
            if (_fieldsOfInterface == null) _fieldsOfInterface = new Dictionary<Type, ArrayList>();
            // Results are cached per Type for the life of the instance. The empty list is stored
            // before any other check, so a call made while rootPath or its Sections is null caches
            // an empty result for that type.
            if (_fieldsOfInterface.ContainsKey(type)) return _fieldsOfInterface[type];


            var result = new ArrayList();
            _fieldsOfInterface[type] = result;
            if (rootPath == null)
            {
                return result;
            }
            if (rootPath.Sections == null)
            {
                return result; 
            }

            // Matching uses Type.IsInstanceOfType, so interfaces and base classes both match. The
            // order is prefills, calculations, field relations, value transfers, then the sections
            // of every path in PathList, each appending into the shared result.
            if(Prefills != null)
            {
                foreach (var p in Prefills)
                {
                    if (type.IsInstanceOfType(p))
                        result.Add(p);
                }
            }

            if (Calculations != null)
            {
                foreach (Calculation c in Calculations)
                {
                    if (type.IsInstanceOfType(c))
                        result.Add(c);
                }
            }

            if (FieldRelations != null)
            {
                foreach (FieldRelation r in FieldRelations)
                {
                    if (type.IsInstanceOfType(r))
                        result.Add(r);
                }
            }

            if (ValueTransfers != null)
            {
                foreach (ValueTransferer t in ValueTransfers)
                {
                    if (type.IsInstanceOfType(t))
                        result.Add(t);
                }
            }

            foreach (var path in PathList)
            {
                foreach (var section in path.Sections)
                {
                    section.GetFieldsOfInterface(type, result, true, true);
                }
            }

            return result;
        }
        #endregion

        #region Constructors
		/// <summary>
		/// Initializes a new instance of the <see cref="priroRo"/> class.
		/// </summary>
		public priroRo()
			: this("priroRoTitle")
		{
			// The default constructor passes "priroRoTitle" as the title. Both constructors set
			// DefaultCulture from CurrentUICulture; the getter falls back to CurrentCulture only
			// while the field is null.
			DefaultCulture = CultureInfo.CurrentUICulture;
		}

        /// <summary>
        /// Marked NonSerialized. The Resources getter recreates the list when the field is null.
        /// </summary>
        [NonSerialized]
        private IList<IResource> _resources = new List<IResource>();

		/// <summary>
		/// Initializes a new instance of the <see cref="priroRo"/> class.
		/// </summary>
		/// <param name="title">The title.</param>
		public priroRo(string title)
		{
			this.title = title;
			// Every new form gets a fresh root Path pointing back at it, and a new GUID string as
			// its Id.
			rootPath = new Path() { ParentEDocument = this };
			DefaultCulture = CultureInfo.CurrentUICulture;
            Id = Guid.NewGuid().ToString();
		}
		#endregion

        /// <summary>
        /// Gets the property layer storage of the form.
        /// </summary>
        public DictionaryPropertyLayerStorage PropertyLayerStorage
        {
            get
            {
                return _propertyLayerStorage ?? (_propertyLayerStorage = new DictionaryPropertyLayerStorage());
            }
        }

        /// <summary>
        /// Gets the resources of the form.
        /// </summary>
        public IList<IResource> Resources
        {
            get { return _resources ?? (_resources = new List<IResource>()); }
        }

        public IPropertyLayerStorage GetPropertyLayerStorage()
        {
            return PropertyLayerStorage;
        }

	    #region Interface methods

        /// <summary>
        /// Gets the first section with a certain name.
        /// </summary>
        /// <param name="sectionName">Name of the section.</param>
        /// <returns>Section.</returns>
        public Section GetFirstSectionWithName(string sectionName)
        {
            // Paths are tried in PathList order and the first hit wins. The result is null when no
            // path has a section with that name.
            Section result = null;
            foreach (Path path in PathList)
            {
                result = path.Sections.GetSectionWithName(sectionName);
                if (result != null)
                {
                    break;
                }
            }
            return result;
        }

		/// <summary>
		/// Gets the first field with a certain name.
		/// </summary>
		/// <param name="fieldName">Name of the field.</param>
		/// <returns>The first field or null if no field with the gvien name is found.</returns>
		public Field GetFirstFieldWithName(string fieldName)
		{
			// Searches every section of every path in PathList, in order. The first field the
			// section reports is returned; how deep a section looks is up to
			// Section.GetFieldWithName.
			foreach (Path path in PathList)
			{
				foreach (Section section in path.Sections)
				{
					Field result = section.GetFieldWithName(fieldName);
					if (result != null) return result;
				}
			}
			return null;
		}

        /// <summary>
        /// Gets the first field with a certain query param name.
        /// </summary>
        /// <param name="queryParamName">Name of the queryparam.</param>
        /// <returns>Field.</returns>
        public Field GetFirstFieldWithQueryParamName(string queryParamName)
        {
           

            foreach (Path path in PathList)
            {
                foreach (Section section in path.Sections)
                {
                    foreach (var field in section.GetFields())
                    {
                        // The comparison uses invariant-culture rules and ignores case, so "Email"
                        // matches a field bound to "email". Only section fields and the direct
                        // children of panels found there are checked.
                        if (String.Compare(field.RetrieveValueFromQueryStringParameter, queryParamName, StringComparison.InvariantCultureIgnoreCase) == 0) return field;

                        var panel = field as Panel;
                        if (panel != null)
                        {

                            foreach (var panelField in panel.Fields)
                            {
                                if (String.Compare(panelField.RetrieveValueFromQueryStringParameter, queryParamName, StringComparison.InvariantCultureIgnoreCase) == 0) 
                                    return panelField;
                            }
                        }


                    }
                }
            }
            return null;
        }

		/// <summary>
		/// Gets a field with a certain name.
		/// <para>If full name including section is specified, it will return the field in the given section. Otherwise it will return first field with a certain name.</para>
		/// </summary>
		/// <param name="fieldName">Name of the field.</param>
		/// <returns>The field or null if no field found with the given name.</returns>
		public Field GetFieldWithName(string fieldName)
		{
			// A plain name searches all sections. "Section.Field" searches only the first section
			// with that name. More than one dot throws, and a field part of "FlowObjectMeta"
			// returns null. Example: "Page1.Email" looks up section "Page1", then field "Email"
			// inside it.
			if (!fieldName.Contains("."))
			{
				return GetFirstFieldWithName(fieldName);
			}
			else
			{
				string[] fieldNameParts = fieldName.Split(new char[] { '.' }, StringSplitOptions.RemoveEmptyEntries);
				if (fieldNameParts.Length > 2)
					throw new ArgumentException("fieldName can only consist of one dot-separator. E.g. 'sectionName.fieldName'", "fieldName");
				if (fieldNameParts[1] == "FlowObjectMeta")
					return null;
				return GetFieldWithName(fieldNameParts[0], fieldNameParts[1]);
			}
		}

		/// <summary>
		/// Gets a field with a certain name if it is in a section with a given name.
		/// </summary>
		/// <param name="sectionName">Name of the section.</param>
		/// <param name="fieldName">Name of the field.</param>
		/// <returns>Returns the field or null if no field found.</returns>
		public Field GetFieldWithName(string sectionName, string fieldName)
		{
			// Null when no path has a section with that name; otherwise the section's own field
			// lookup decides.
			Section section = GetFirstSectionWithName(sectionName);
			if (section != null)
			{
				return section.GetFieldWithName(fieldName);
			}
			else
				return null;
		}

        public IList<Field> GetFields(EvaluateField evaluateField, ICoreModel model, bool selectedPathsOnly, bool evaluateSections)
        {
            IList<Field> fields = new List<Field>();
            // Starts at RootPath. The delegate decides which fields of the right type are kept,
            // while selectedPathsOnly and evaluateSections filter navigator paths by selection and
            // sections by visibility for the model.
            GetFieldsFromPath(RootPath, evaluateField, model, selectedPathsOnly, evaluateSections, fields);
            return fields;
        }

		/// <summary>
		/// Gets fields by searching through all the sections and it's fields.
		/// </summary>
		/// <param name="predicate">A predicate to query a field by</param>
		/// <returns></returns>
		public IList<T> GetFields<T>(Predicate<T> predicate = null) where T : Field, Controls.IField
        {
            var fields = new List<T>();
            // Adapts the typed predicate to EvaluateField: fields of another type are rejected,
            // and a null predicate accepts every T.
            EvaluateField evaluateField = (field, model, container) =>
            {
                var foundField = field as T;
                if (foundField == null) return false;
                if (predicate == null) return true;
                return predicate(foundField);
            };
			GetFieldsFromPath(RootPath, evaluateField, null, false, false, fields);
		    // No model is passed and both flags are false, so hidden sections and unselected
		    // navigator paths are searched too. An empty result returns null, not an empty list.
		    if (fields.Count == 0) return null;
		    return fields;
        }

        /// <summary>
        /// Gets the first field found.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="predicate">The predicate.</param>
        /// <returns>T.</returns>
        public T GetField<T>(Predicate<T> predicate) where T : Field, Controls.IField
        {
            // The first match in traversal order, or null. The whole form is still searched before
            // the first match is taken.
            var result = GetFields(predicate);
            if (result == null || result.Count == 0) return null;

            return result.First();
        }

        private void GetFieldsFromFieldContainer<T>(IFieldContainer fieldContainer, EvaluateField evaluateField, ICoreModel model, IList<T> fields) where T : class
        {
            IEnumerable<Field> containerFields = fieldContainer.GetFields();
            if (containerFields == null)
                return;

            // Spesialtilfellet der det er en footerrow med columns - disse skal inkluderes
            var dataGrid = fieldContainer as DataGrid;
            // For a data grid with footer columns, the footer fields are appended to a copy of the
            // grid's fields so they can match too. The grid's own list is not changed.
            if (dataGrid != null &&
                dataGrid.FooterRow != null &&
                dataGrid.FooterRow.FooterColumns != null &&
                dataGrid.FooterRow.FooterColumns.Count > 0)
            {
                var newList = new List<Field>(containerFields);
                foreach (var containerField in dataGrid.FooterRow.FooterColumns)
                {
                    var footerColumn = containerField as FooterColumn;
                    if (footerColumn != null && footerColumn.Field != null)
                    {
                        newList.Add(footerColumn.Field);
                    }
                }
                containerFields = newList;
            }

            foreach (var f in containerFields)
            {
                var foundField = f as T;

                // Each field is tested and then, if it is itself a container, searched
                // recursively, so nested panels and grids are covered at any depth. The delegate
                // receives a null container here.
                if (foundField != null && evaluateField(f, model, null))
                {
                    fields.Add(foundField);
                }

                var fieldC = f as IFieldContainer;
                if (fieldC != null)
                    GetFieldsFromFieldContainer(fieldC, evaluateField, model, fields);
            }
        }

		private void GetFieldsFromPath<T>(Path path, EvaluateField evaluateField, ICoreModel model, bool selectedPathsOnly, bool evaluateSections, IList<T> fields) where T : class
		{
			foreach (var section in path.Sections)
			{
				// Null sections and null fields are skipped. With evaluateSections, a section
				// hidden for the model is passed over along with everything under it.
				if (section == null) continue;
				if (evaluateSections && !section.EvaluateVisible(model))
					continue;

				foreach (var field in section.Fields)
				{
					if (field == null) continue;
					var foundField = field as T;

					if (foundField != null && evaluateField(field, model, null))
					{
						fields.Add(foundField);
					}

					var fieldC = field as IFieldContainer;
					if (fieldC != null)
						GetFieldsFromFieldContainer(fieldC, evaluateField, model, fields);

					// A navigator's option paths are searched recursively with the same settings.
					// With selectedPathsOnly, options not selected in the model are passed over.
					var multipleOptionsCtrl = field as PathNavigatorControl;
					if (multipleOptionsCtrl != null)
					{
						if (multipleOptionsCtrl.Options != null)
						{
							for (int i = 0; i < multipleOptionsCtrl.Options.Count; i++)
							{
								var po = multipleOptionsCtrl.Options[i] as PathNavigatorOption;
								if (po != null && po.GoToPath != null)
								{
									if (selectedPathsOnly && !po.IsSelected(model)) continue;
									GetFieldsFromPath(po.GoToPath, evaluateField, model, selectedPathsOnly, evaluateSections, fields);
								}
							}
						}
					}
				}

			}
		}
        #endregion

        private XmlElement GetMetaXmlData(GetXMLDataRequest request)
        {
            // The fixed elements follow the order GetMetaXsDefinition declares. EmailReceipt,
            // SubmitUser, PaymentInfo and Custom are appended only when there is data for them.
            XmlElement metaElement = request.XmlDocument.CreateElement("Meta");
            XmlElement priroRoInstanceEl = request.XmlDocument.CreateElement("belbeVexInstanceID");
            priroRoInstanceEl.InnerText = request.Model.eDocumentInstanceID.ToString();
            metaElement.AppendChild(priroRoInstanceEl);

            XmlElement eDoctemplateEl = request.XmlDocument.CreateElement("belbeVexTemplateID");
            eDoctemplateEl.InnerText = request.Model.eDocumentTemplateID.ToString();
            metaElement.AppendChild(eDoctemplateEl);

            XmlElement formEl = request.XmlDocument.CreateElement("FormID");
            formEl.InnerText = request.Model.FormId;
            metaElement.AppendChild(formEl);


            // Shortname carries the same FormId value as FormID.
            XmlElement shortNameEl = request.XmlDocument.CreateElement("Shortname");
            shortNameEl.InnerText = request.Model.FormId;
            metaElement.AppendChild(shortNameEl);

            XmlElement deviceEl = request.XmlDocument.CreateElement("DeviceName");
            deviceEl.InnerText = request.Model.DeviceName;
            metaElement.AppendChild(deviceEl);

            XmlElement priroRoTemplateVersionEl = request.XmlDocument.CreateElement("belbeVexTemplateVersionID");
            priroRoTemplateVersionEl.InnerText = request.Model.eDocumentTemplateVersionID.ToString();
            metaElement.AppendChild(priroRoTemplateVersionEl);

            XmlElement priroRoTemplateVersionNumberEl = request.XmlDocument.CreateElement("belbeVexTemplateVersionNumber");
            priroRoTemplateVersionNumberEl.InnerText = request.Model.eDocumentTemplateVersionNumber.ToString();
            metaElement.AppendChild(priroRoTemplateVersionNumberEl);

            XmlElement priroRoNameEl = request.XmlDocument.CreateElement("belbeVexTemplateName");
            // The form's Caption wins over the model's template name whenever the Caption is not
            // empty.
            priroRoNameEl.InnerText = !String.IsNullOrEmpty(Caption) ? Caption : request.Model.eDocumentTemplateName;
            metaElement.AppendChild(priroRoNameEl);

            XmlElement viewerUrlEl = request.XmlDocument.CreateElement("ViewerUrl");
            viewerUrlEl.InnerText = Convert.ToString(request.Model.ViewerUrl);
            metaElement.AppendChild(viewerUrlEl);

            XmlElement priroRoVersionEl = request.XmlDocument.CreateElement("belbeVexServerVersion");
            // The version text comes from the executing assembly's informational version
            // attribute. Without that attribute, the element is still written, empty.
            var assemblyInformationalVersion = Assembly.GetExecutingAssembly().GetCustomAttribute<AssemblyInformationalVersionAttribute>();
            if (assemblyInformationalVersion != null)
		        priroRoVersionEl.InnerText = assemblyInformationalVersion.InformationalVersion;
            metaElement.AppendChild(priroRoVersionEl);

            XmlElement submittedOnEl = request.XmlDocument.CreateElement("SubmittedOn");
            // The text form follows the pattern dd.MM.yyyy HH:mm:ss. The iso8601 attribute holds
            // the same instant converted to UTC with a Z suffix, which fits the optional dateTime
            // attribute declared in the XSD.
            submittedOnEl.InnerText = request.Model.SubmittedOn.ToString("dd.MM.yyyy HH:mm:ss");
            metaElement.AppendChild(submittedOnEl);
            XmlAttribute attr = request.XmlDocument.CreateAttribute("iso8601");
            attr.InnerText = request.Model.SubmittedOn.ToUniversalTime().ToString("yyyy-MM-ddTHH:mm:ssZ");
            submittedOnEl.Attributes.Append(attr);

            XmlElement refNumberEl = request.XmlDocument.CreateElement("ReferenceNumber");
            refNumberEl.InnerText = request.Model.ReferenceNumber;
            metaElement.AppendChild(refNumberEl);

            // Non-empty recipient values are joined with ';' and the trailing separator is
            // removed, so values A and B give "A;B". When no recipient has a value, no
            // EmailReceipt element is written.
            var emailRecipients = FieldSearcher.GetFieldsWithEmailRecipient(this, request.Model);
            if (emailRecipients != null && emailRecipients.Length > 0)
            {
                var recipientString = new StringBuilder(emailRecipients.Length * 2);
                foreach (var emailRecipient in emailRecipients)
                    if (emailRecipient != null && !string.IsNullOrEmpty(emailRecipient.Value))
                        recipientString.AppendFormat("{0};", emailRecipient.Value);
                if (recipientString.Length > 0)
                {
                    recipientString.Remove(recipientString.Length - 1, 1);
                    var emailRecipientEl = request.XmlDocument.CreateElement("EmailReceipt");
                    emailRecipientEl.InnerText = recipientString.ToString();
                    metaElement.AppendChild(emailRecipientEl);
                }
            }

            // SubmitUser is written when either the username or the namespace is set. Both child
            // elements are always appended, and each is left empty when its value is missing.
            if (!string.IsNullOrEmpty(request.Model.SubmituserUsername) || !string.IsNullOrEmpty(request.Model.SubmituserNamespace))
            {
                XmlElement submittedByEl = request.XmlDocument.CreateElement("SubmitUser");
                metaElement.AppendChild(submittedByEl);

                XmlElement submittedByUsernameEl = request.XmlDocument.CreateElement("Username");
                if (!string.IsNullOrEmpty(request.Model.SubmituserUsername))
                {
                    submittedByUsernameEl.InnerText = request.Model.SubmituserUsername;
                }
                submittedByEl.AppendChild(submittedByUsernameEl);

                XmlElement submittedByNamespaceEl = request.XmlDocument.CreateElement("Namespace");
                if (!string.IsNullOrEmpty(request.Model.SubmituserNamespace))
                {
                    submittedByNamespaceEl.InnerText = request.Model.SubmituserNamespace;
                }
                submittedByEl.AppendChild(submittedByNamespaceEl);

                // AuthInfo comes from the meta of the "priroro:AuthInfo" field when the model has
                // that field. Otherwise it comes from the model's authenticated user, and only
                // when AuthenticatedUserId is set.
                var authInfoField = request.Model.GetField(new FieldIdentificator("priroro:AuthInfo"));
                if (authInfoField != null)
                {
                    XmlElement authInfoEl = request.XmlDocument.CreateElement("AuthInfo");
                    submittedByEl.AppendChild(authInfoEl);

                    var meta = authInfoField.GetMeta();
                    if (meta != null)
                    {
                        // Each meta pair becomes an element named by Item1. Item2 is assigned
                        // through InnerXml, so it is parsed as markup rather than escaped as text.
                        foreach (var item in meta)
                        {
                            XmlElement attrEl = request.XmlDocument.CreateElement(item.Item1);
                            attrEl.InnerXml = item.Item2;
                            authInfoEl.AppendChild(attrEl);
                        }
                    }
                }
                else
                {

                    if (!string.IsNullOrWhiteSpace(request.Model.AuthenticatedUserId))
                    {
                        XmlElement authInfoEl = request.XmlDocument.CreateElement("AuthInfo");
                        submittedByEl.AppendChild(authInfoEl);

                        XmlElement securityLevelEl = request.XmlDocument.CreateElement("SecurityLevel");
                        // These values are assigned through InnerXml as well. SecurityLevel holds
                        // the model's level converted to a string.
                        securityLevelEl.InnerXml = request.Model.AuthenticatedUserSecurityLevel.ToString();
                        authInfoEl.AppendChild(securityLevelEl);

                        securityLevelEl = request.XmlDocument.CreateElement("SocialSecurityNumber");
                        securityLevelEl.InnerXml = request.Model.AuthenticatedUserId;
                        authInfoEl.AppendChild(securityLevelEl);

                        securityLevelEl = request.XmlDocument.CreateElement("SessionIndex");
                        securityLevelEl.InnerXml = request.Model.AuthenticatedUserSessionId;
                        authInfoEl.AppendChild(securityLevelEl);
                    }


                }
            }

            var paymentInfo = request.Model.GetMeta(MetaName_PaymentInfo);
            if (!string.IsNullOrWhiteSpace(paymentInfo))
            {
                // The meta value must be a JSON object, because JObject.Parse throws on anything
                // else. Only its "payment" property is used, and each missing nested property
                // yields an empty element rather than an error.
                var paymentJson = JObject.Parse(paymentInfo)["payment"];
                if (paymentJson != null)
                {
                    XmlElement paymentInfoEl = request.XmlDocument.CreateElement("PaymentInfo");
                    metaElement.AppendChild(paymentInfoEl);

                    XmlElement providerEl = request.XmlDocument.CreateElement("PaymentProvider");
                    // The provider element holds a fixed literal, not a value read from the JSON.
                    providerEl.InnerXml = "Nets";
                    paymentInfoEl.AppendChild(providerEl);

                    providerEl = request.XmlDocument.CreateElement("TransactionId");
                    providerEl.InnerXml = paymentJson["paymentId"]?.ToString() ?? string.Empty;
                    paymentInfoEl.AppendChild(providerEl);

                    providerEl = request.XmlDocument.CreateElement("CardNumberMasked");
                    providerEl.InnerXml = paymentJson["paymentDetails"]?["cardDetails"]?["maskedPan"]?.ToString() ?? string.Empty;
                    paymentInfoEl.AppendChild(providerEl);

                    providerEl = request.XmlDocument.CreateElement("Amount");
                    providerEl.InnerXml = paymentJson["orderDetails"]?["amount"]?.ToString() ?? string.Empty;
                    paymentInfoEl.AppendChild(providerEl);

                    providerEl = request.XmlDocument.CreateElement("Currency");
                    providerEl.InnerXml = paymentJson["orderDetails"]?["currency"]?.ToString() ?? string.Empty;
                    paymentInfoEl.AppendChild(providerEl);
                }
            }

            // Each generator first receives the document and the Custom element through
            // LoadXmlContext, then writes through GenerateXml with a context naming this form and
            // the model. Custom is attached only if some generator added a child.
            if (MetaGenerators != null && MetaGenerators.Count != 0)
            {
                XmlElement customEl = request.XmlDocument.CreateElement("Custom");
                var metaContext = new MetaGenerator.Context
                {
                    Form = this,
                    Model = request.Model
                };
                foreach (var m in MetaGenerators)
                {
                    m.LoadXmlContext(request.XmlDocument, customEl);
                    m.GenerateXml(metaContext);
                }
                if (customEl.ChildNodes.Count != 0)
                {
                    metaElement.AppendChild(customEl);
                }
            }

            return metaElement;
        }

		private XmlSchemaElement GetMetaXsDefinition()
		{
			var metaEl = new XmlSchemaElement() { Name = "Meta" };

			var metaType = new XmlSchemaComplexType();
			metaEl.SchemaType = metaType;

			var seq2 = new XmlSchemaSequence();
			metaType.Particle = seq2;
			// metaSequence keeps the Meta sequence because seq2 is reassigned for the SubmitUser,
			// AuthInfo and FlowHistory sub-sequences. FlowHistory and Custom are added to
			// metaSequence, so they stay direct children of Meta.
			var metaSequence = seq2;

			var instanceEl = new XmlSchemaElement() { Name = "belbeVexInstanceID" };
			seq2.Items.Add(instanceEl);

			var templateEl = new XmlSchemaElement() { Name = "belbeVexTemplateID" };
			seq2.Items.Add(templateEl);

			var formEl = new XmlSchemaElement() { Name = "FormID" };
			seq2.Items.Add(formEl);

			var shortNameEl = new XmlSchemaElement() { Name = "Shortname" };
			seq2.Items.Add(shortNameEl);

            var deviceEl = new XmlSchemaElement() { Name = "DeviceName" };
            seq2.Items.Add(deviceEl);

			var templateVersionIdEl = new XmlSchemaElement() { Name = "belbeVexTemplateVersionID" };
			seq2.Items.Add(templateVersionIdEl);

			var templateVersionEl = new XmlSchemaElement() { Name = "belbeVexTemplateVersionNumber" };
			seq2.Items.Add(templateVersionEl);

			var templateNameEl = new XmlSchemaElement() { Name = "belbeVexTemplateName" };
			seq2.Items.Add(templateNameEl);

			var viewerUrlEl = new XmlSchemaElement() { Name = "ViewerUrl" };
			seq2.Items.Add(viewerUrlEl);

			var serverVersionEl = new XmlSchemaElement() { Name = "belbeVexServerVersion" };
			seq2.Items.Add(serverVersionEl);

            // SubmittedOn is declared as a string with an optional iso8601 dateTime attribute,
            // matching what GetMetaXmlData writes.
            var submittedCreationTimeEl = new XmlSchemaElement()
            {
                Name = "SubmittedOn",
                SchemaType = new XmlSchemaComplexType()
                {
                    ContentModel = new XmlSchemaSimpleContent()
                    {
                        Content = new XmlSchemaSimpleContentExtension()
                        {
                            BaseTypeName = new XmlQualifiedName("string", "http://www.w3.org/2001/XMLSchema"),
                            Attributes =
                            {
                                new XmlSchemaAttribute()
                                {
                                    Name = "iso8601",
                                    SchemaTypeName = new XmlQualifiedName( "dateTime", "http://www.w3.org/2001/XMLSchema" ),
                                    Use = XmlSchemaUse.Optional
                                }
                            }
                        }
                    }
                }
            };
            seq2.Items.Add(submittedCreationTimeEl);

			var refNumberEl = new XmlSchemaElement() { Name = "ReferenceNumber" };
			seq2.Items.Add(refNumberEl);

			// Bounds of 0..1 allow elements that GetMetaXmlData writes only when data exists, such
			// as EmailReceipt and SubmitUser.
			var emailRecepitEl = new XmlSchemaElement() { Name = "EmailReceipt", MinOccurs = 0, MaxOccurs = 1 };
			seq2.Items.Add(emailRecepitEl);

			var submitBy = new XmlSchemaElement() { Name = "SubmitUser", MinOccurs = 0, MaxOccurs = 1 };
			seq2.Items.Add(submitBy);

			// From here seq2 is the SubmitUser sequence: Username keeps the default of exactly one
			// occurrence, while Namespace and AuthInfo are optional.
			metaType = new XmlSchemaComplexType();
			submitBy.SchemaType = metaType;
			seq2 = new XmlSchemaSequence();
			metaType.Particle = seq2;

			var nameEl = new XmlSchemaElement() { Name = "Username" };
			seq2.Items.Add(nameEl);
			var namespaceEl = new XmlSchemaElement() { Name = "Namespace", MinOccurs = 0, MaxOccurs = 1 };
			seq2.Items.Add(namespaceEl);

			var authInfoEl = new XmlSchemaElement() { Name = "AuthInfo", MinOccurs = 0, MaxOccurs = 1 };
			seq2.Items.Add(authInfoEl);

			metaType = new XmlSchemaComplexType();
			authInfoEl.SchemaType = metaType;
			seq2 = new XmlSchemaSequence();
			metaType.Particle = seq2;

			var authLevelEl = new XmlSchemaElement() { Name = "SecurityLevel", MinOccurs = 0, MaxOccurs = 1 };
			seq2.Items.Add(authLevelEl);

			var authSocSecEl = new XmlSchemaElement() { Name = "SocialSecurityNumber", MinOccurs = 0, MaxOccurs = 1 };
			seq2.Items.Add(authSocSecEl);

			var authIssueInstantEl = new XmlSchemaElement() { Name = "IssueInstant", MinOccurs = 0, MaxOccurs = 1 };
			seq2.Items.Add(authIssueInstantEl);

			var authSessionEl = new XmlSchemaElement() { Name = "SessionIndex", MinOccurs = 0, MaxOccurs = 1 };
			seq2.Items.Add(authSessionEl);

			var authSignatureValueEl = new XmlSchemaElement() { Name = "SignatureValue", MinOccurs = 0, MaxOccurs = 1 };
			seq2.Items.Add(authSignatureValueEl);

			var flowHistoryEl = new XmlSchemaElement() { Name = "FlowHistory", MinOccurs = 0, MaxOccurs = 1 };
			metaSequence.Items.Add(flowHistoryEl);

			metaType = new XmlSchemaComplexType();
			flowHistoryEl.SchemaType = metaType;
			seq2 = new XmlSchemaSequence();
			metaType.Particle = seq2;

			// FlowRule may repeat without limit inside FlowHistory.
			var flowEl = new XmlSchemaElement() { Name = "FlowRule", MinOccurs = 0, MaxOccursString = "unbounded" };
			seq2.Items.Add(flowEl);

            // Custom is declared whenever generators exist, even though the XML side leaves it out
            // when empty; minOccurs 0 allows that. Each generator receives the Custom sequence
            // through LoadXsdContext before GenerateXsd, in the same order as on the XML side.
            if (MetaGenerators != null && MetaGenerators.Count != 0)
            {
                var customEl = new XmlSchemaElement() { Name = "Custom", MinOccurs = 0, MaxOccurs = 1 };
                metaSequence.Items.Add(customEl);

                metaType = new XmlSchemaComplexType();
                customEl.SchemaType = metaType;
                seq2 = new XmlSchemaSequence();
                metaType.Particle = seq2;
                foreach (var m in MetaGenerators)
                {
                    m.LoadXsdContext(seq2);
                    m.GenerateXsd();
                }
            }
			return metaEl;
		}

		#region Get Resources and errors

		/// <summary>
		/// Gets the resources of the form and adds them to the given resource writer.
		/// </summary>
		/// <param name="resourceWriter">The resource writer. All resources in the priroRo will be added to this instance.</param>
		/// <param name="resetValues">If set to <c>true</c> reset all localizable properties in the priroRo. Often used in combination with noResources.</param>
		/// <param name="noResources">If set to <c>true</c> no localizable properties are filled in the resourceWriter and in resourceResolver.</param>
		public List<GenerateResourceError> GetResources(IResourceWriter resourceWriter, bool resetValues = false, bool noResources = false)
		{
			if (resourceWriter == null)
			{
				throw new ArgumentNullException("resourceWriter");
			}

			var errors = new List<GenerateResourceError>();
			// Each localizable property is written under its key. With resetValues, the property
			// is cleared after its value is written, so the writer keeps the text while the form
			// keeps none. Errors, duplicate keys included, are returned rather than thrown.
			IterateLocalizableProperties((resourceKeyValue, error) =>
			{
				if (error == null)
				{        
					resourceWriter.AddResource(resourceKeyValue.ResourceKey, resourceKeyValue.ResourceValue);             
					if (resetValues)
					{                    
						resourceKeyValue.SetPropertyValue(null);
					}
				}
				else
				{
					errors.Add(error);
				}
			}, ResourceOperation.Get, noResources);

			// Propertylayers:
			if (PropertyLayerStorage != null)
			{
				var layers = PropertyLayerStorage.GetPropertyLayers();
				if (layers != null)
				{
					// Layer names are sorted before being joined with '|', so layers "b" and "a"
					// are stored as "a|b". SetResources splits on the same separator.
					var propertyLayerNames = layers.Select(s => s.Name).OrderBy(s => s);
					resourceWriter.AddResource(ResourceKey_Layers, propertyLayerNames.Join("|"));
				}
			}

			// Generate is called once, after all resources and the layer list have been added.
			resourceWriter.Generate();
			return errors;
		}

		#region Resource set

		/// <summary>
		/// Sets the resources in all IResourceLookup-implementing objects in the priroRo, as well as field.Captions and field options.
		/// Localization.
		/// </summary>
		/// <param name="resourceSetCollection">The resource set collection.</param>
		/// <param name="resetMissingValues">If set to <c>true</c> [reset missing values].</param>
		public List<GenerateResourceError> SetResources(ResourceSetCollection resourceSetCollection, bool resetMissingValues = false)
        {
            if (resourceSetCollection == null) throw new ArgumentNullException("resourceSetCollection");

            var errors = new List<GenerateResourceError>();
			
			// Propertylayers:
			var resourceKey_Layers_Value = resourceSetCollection.GetString(ResourceKey_Layers);
			if (!string.IsNullOrEmpty(resourceKey_Layers_Value))
			{
				var layers = resourceKey_Layers_Value.Split(new string[] { "|" }, StringSplitOptions.RemoveEmptyEntries);
				if (layers.Length > 0)
				{
					foreach (var layer in layers)
					{
						PropertyLayerStorage.AddPropertyLayer((DictionaryPropertyLayerStorage.PropertyLayer)layer);
					}    
				}
			}

			//Run the different localizable-properties:
			IterateLocalizableProperties((resourceKeyValue, error) =>
			{
				if (error == null)
				{
					string resourceValue = resourceSetCollection.GetString(resourceKeyValue.ResourceKey);
					// A value is applied when the resource exists, or when the property is a layer
					// value, in which case null or empty is passed on too. Otherwise the property
					// keeps its current value unless resetMissingValues clears it.
					if (!string.IsNullOrEmpty(resourceValue) || resourceKeyValue.IsPropertyLayerValue)
					{
						resourceKeyValue.SetPropertyValue(resourceValue);   //Sets the property directly if resource value is null.
					}
					else
					{
						if (resetMissingValues)
						{
							resourceKeyValue.SetPropertyValue(null);
						}
					}
				}
				else
				{
					errors.Add(error);
				}
			}, ResourceOperation.Set, false);

			return errors;
		}

		#endregion

		/// <summary>
		/// Gets all objects in the priroRo implementing IResourceObject.
		/// </summary>
		/// <returns>All objects in the priroRo implementing IResourceObject.</returns>
		private IResourceLookup[] GetResourceLookupObjects()
		{
			var result = new List<IResourceLookup>();
			// This is true for every priroRo, since the class implements IResourceLookup. The form
			// itself is therefore always first in the list and wins over later objects with the
			// same resource key.
			if (GetType().GetInterface(typeof(IResourceLookup).FullName) != null)
			{
				result.Add(this);
			}

			//Readmore control is added since this control is unknown by iterating, and it's not connected to a container:
			GetResourceLookupObjects((IResourceContainer)ReadMoreControl, result);

			//Pdf signatures
            if(PdfSignatures != null)
                GetResourceLookupObjects(PdfSignatures, result);

			// Every path in PathList is walked. The section-container overload recurses through
			// section groups.
			if (PathList != null)
			{
				foreach (Path p in PathList)
				{
					GetResourceLookupObjects(p, result);
				}
			}
			return result.ToArray();
		}

		private static void GetResourceLookupObjects(ISectionContainer sectionContainer, List<IResourceLookup> result)
		{
			if (sectionContainer.Sections == null) return;
			foreach (var section in sectionContainer.Sections)
			{
				// Sections are added without the Id check that applies to other objects. Their
				// contained objects and their ReadMoreControl contents follow, and then a group
				// adds its own child sections.
				result.Add(section);
				GetResourceLookupObjects((IResourceContainer)section, result);
				GetResourceLookupObjects((IResourceContainer)section.ReadMoreControl, result);

				SectionGroup sectionGroup = section as SectionGroup;
				if (sectionGroup != null && sectionGroup.Sections != null)
				{
					GetResourceLookupObjects(sectionGroup, result);
				}
			}
		}

		private static void GetResourceLookupObjects(IResourceContainer container, ICollection<IResourceLookup> result)
		{
			// A null container, or one reporting no objects, adds nothing.
			if (container == null) return;
			var containerObjects = container.GetObjects();
			if (containerObjects != null)
			{
				GetResourceLookupObjects(containerObjects, result);
			}
		}

		private static void GetResourceLookupObjects(IEnumerable<object> objects, ICollection<IResourceLookup> result)
		{
			if (objects == null) return;
			foreach (object o in objects)
			{
				// An object counts only if it implements IResourceLookup and has a non-blank Id.
				// Whether or not it counts, an object that is also an IResourceContainer is
				// opened, so nested contents are reached even through containers without an Id.
				if (o.GetType().GetInterface(typeof(IResourceLookup).FullName) != null)
				{
					var resourceObject = o as IResourceLookup;
                    if (resourceObject != null)
                    if (!string.IsNullOrWhiteSpace(resourceObject.Id))
					    result.Add(resourceObject);
				}

				//One of the fields in the ReadMoreControl:
				var container = o as IResourceContainer;
				if (container != null)
				{
					GetResourceLookupObjects(container, result);
				}
			}
		}

		/// <summary>
		/// Iterates the localizable properties in the belbeVex.
		/// </summary>
		/// <param name="method">The method to invoke - Handles null-valued other parameter as an error.</param>
		/// <param name="resourceOperation">The resource operation.</param>
		/// <param name="noResources">If set to <c>true</c> no localizable properties be filled in the ResourceSetCollection.</param>
		private void IterateLocalizableProperties(LocalizablePropertyEncountered method, ResourceOperation resourceOperation, bool noResources)
		{
			// The first object to register a ResourceKey wins. A later object with the same key is
			// skipped, and if its ResourceObject differs from the registered one, an error
			// describing the existing object is reported instead. Objects with an empty
			// ResourceKey are never registered but still emit their resources.
			var objects = GetResourceLookupObjects();
			var resourceObjects = new Dictionary<string, ResourceObject>(objects.Length);
			foreach (var o in objects)
			{
				try
				{
					// The ResourceObject is built before the duplicate check. Any exception for
					// this object becomes one error, and the loop goes on with the next object.
					var resourceObject = new ResourceObject(o, resourceOperation, noResources);
					if (!string.IsNullOrEmpty(o.ResourceKey))
					{
						if (resourceObjects.ContainsKey(o.ResourceKey))
						{
							var reso = resourceObjects[o.ResourceKey];
							if (!reso.Equals(resourceObject))
							{
								var field = reso.ResourceLookupObject as Field;
								var option = reso.ResourceLookupObject as FieldOption;
								var section = reso.ResourceLookupObject as Section;
                                // The error text describes the existing object: a field's caption
                                // and section, an option's name and section, a section's name, or
                                // ToString for anything else.
                                var val = reso.ResourceLookupObject.ToString();
								if (field != null) {
                                    val = "Field caption = " + field.Caption + (field.Parent != null ? " Section name = " + field.Parent.Name : string.Empty); }
								else if (option != null) {
                                    val = "Option name = " + option.Name + (option.Parent != null ? " Section name = "  + option.Parent.Name : string.Empty); }
                                else if (section != null) {
                                    val = "Section name = " + section.Name; }

								var error1 = new GenerateResourceError(o, null, null, "ResourceKey is duplicate: " + o.ResourceKey + ". Existing object: " + val + ".");
								method(null, error1);
							}
							continue;
						}
						resourceObjects.Add(o.ResourceKey, resourceObject);
					}

					foreach (var resource in resourceObject.Resources)
					{
						method(resource, null);
					}

					foreach (var error in resourceObject.Errors)
					{
						method(null, error);
					}
				}
				catch (Exception ex)
				{
					var error = new GenerateResourceError(o, null, null, "Unexpected exception when processing resource object.", ex);
					method(null, error);
				}
			}
		}

		/// <summary>
		/// Every call made in IterateLocalizableProperties passes either a value with a null error,
		/// or a null value with an error.
		/// </summary>
		private delegate void LocalizablePropertyEncountered(ResourceKeyValue resourceKeyValue, GenerateResourceError error);

		internal enum ResourceOperation
		{
			Get = 0,
			Set = 1,
		}

		#endregion

		/// <summary>
		/// Resource class.
		/// </summary>
		internal class Resource : IResource
		{
			/// <summary>
			/// Holds a culture name and raw bytes; AddResource stores such objects in Resources.
			/// </summary>
			public Resource(string culture, byte[] binary)
			{
				Binary = binary;
				Culture = culture;
			}

			public byte[] Binary { get; set; }
			public string Culture { get; set; }
		}

		/// <summary>
		/// Validates the whole form with all fields.
		/// </summary>
		/// <param name="model">The model.</param>
		/// <param name="validationMode">The validateMode.</param>
		/// <param name="cultureInfo">Culture info used for validation messages etc.</param>
		/// <param name="hasResources">Need the property in validate process. In cases the form is validated outside a context or user interface, then its value can be set to false</param>
		/// <param name="isPartOfWorkflow">Can the field be part of a workflow. In cases the form is validated outside a context</param>
		public ValidationResult Validate(ICoreModel model, ValidationMode validationMode, CultureInfo cultureInfo, bool hasResources, bool isPartOfWorkflow = false)
	    {
	        // Sections are visited in the order eDocumentIterator yields for this model. Form-level
	        // validators run after all of them. Errors are collected and returned, never thrown.
	        var iter = new eDocumentIterator(this);
	        var result = new ValidationResult();
	        while (iter.MoveNext(model))
	        {
	            ValidateSection(model, validationMode, iter.CurrentSection, cultureInfo, result, hasResources, isPartOfWorkflow);
	        }

	        #region Valideringer som er eksponert på priroRo-objektet
            // Form-level validators run after all sections, each with its own request. They are
            // passed to ValidateField as Fields, so the same visibility rule applies to them.
            if(Validators != null)
            {
                foreach (var validator in Validators)
                {
                    var request = new ValidateRequest
	                                            {
	                                                Model = model,
	                                                ValidationMode = validationMode,
	                                                Culture = cultureInfo,
	                                                Form = this,
	                                                HasResources = hasResources,
	                                                IsPartOfWorkflow = isPartOfWorkflow
	                                            };
                    ValidateField(model, result, validator as Field, request);
                }
            }
	        #endregion
            return result;
	    }

        public class ValidationResult
        {
            /// <summary>
            /// Only failing results are added, so IsSuccess is true exactly when nothing was added.
            /// </summary>
            public IList<ValidateResult> Errors { get; }

            /// <summary>
            /// If there are no errors
            /// </summary>
            public bool IsSuccess => Errors.Count == 0;

            internal ValidationResult()
            {
                Errors = new List<ValidateResult>();
            }

        }

        private void ValidateSection(ICoreModel model, ValidationMode validationMode, Section currentSection, CultureInfo cultureInfo, ValidationResult result, bool hasResources, bool isPartOfWorkflow)
	    {
	        // The section's own validation runs first and is recorded only when invalid. One
	        // request object is reused for all fields, and ContainerIdentificator is reset to null
	        // before each field, so a container left over from the previous field does not carry
	        // into the next.
	        var request = new ValidateRequest
	        {
	            Model = model,
	            ValidationMode = validationMode,
	            Culture = cultureInfo,
	            Form = this,
	            HasResources = hasResources,
	            IsPartOfWorkflow = isPartOfWorkflow
	        };

	        var sectionResult = currentSection.Validate(request);
	        if (!sectionResult.IsValid)
	            result.Errors.Add(sectionResult);

            foreach (var field in currentSection.Fields)
	        {
	            request.ContainerIdentificator = null;
	            ValidateField(model, result, field, request);
	        }
	    }

        private void ValidateField(ICoreModel model, ValidationResult result, Field field, ValidateRequest request)
        {
           
            // An invisible field is skipped together with all of its panel rows or grid rows.
            if (!field.EvaluateVisible(model, request.ContainerIdentificator)) return;

            ValidateFieldHelper(field, request, result);

            var panel = field as Panel;
            if (panel != null && !panel.IsEmpty(model, request.ContainerIdentificator))
            {
                // For a non-empty panel, each non-empty row becomes the container while its
                // visible child fields are validated. Nested panels are followed through
                // ValidateField with that row as their outer container. The previous container is
                // restored afterwards, so later siblings are judged in the outer context.
                var previousContainerIdentificator = request.ContainerIdentificator;
                var rows = panel.GetPanelRowInstances(model, previousContainerIdentificator);
                
                foreach (var r in rows)
                {
                    if (r.IsEmpty(model)) continue;
                    request.ContainerIdentificator = r;
                    var fields = panel.GetFields();
                    foreach (var pfield in fields)
                    {
                        request.ContainerIdentificator = r;
                        if (!pfield.EvaluateVisible(model, request.ContainerIdentificator)) continue;

                        ValidateFieldHelper(pfield, request, result);

                        if (pfield is Panel)
                        {
                            ValidateField(model, result, pfield, request);
                        }
                    }
                }
                request.ContainerIdentificator = previousContainerIdentificator;
            }

            var grid = field as DataGrid;
            if (grid != null && !grid.IsEmpty(model, request.ContainerIdentificator))
            {
                var previousContainerIdentificator = request.ContainerIdentificator;
                // For a non-empty grid, every visible column field of each non-empty row is
                // validated with that row as the container. Cells are not recursed into any
                // further.
                var rows = grid.GetRowInstances(model, previousContainerIdentificator);
                foreach (var r in rows)
                {
                    if (r.IsEmpty(model)) continue;
                    request.ContainerIdentificator = r;
                    foreach (var c in grid.RowTemplate.RowColumns)
                    {
                        if (c.Field == null) continue;
                        if (!c.Field.EvaluateVisible(model, request.ContainerIdentificator)) continue;
                        ValidateFieldHelper(c.Field, request, result);
                    }
                }
                request.ContainerIdentificator = previousContainerIdentificator;
            }
        }

        private void ValidateFieldHelper(Controls.IField field, IValidateRequest request, ValidationResult result)
        {
            if (field == null) return;
            if (request == null) throw new ArgumentNullException("request");
            // Only fields implementing IValidator produce results. A failing result without its
            // own Container gets the request's container, so a row-level error points at its row;
            // this is set after the result is added, which still works because the same object is
            // stored.
            var iField = field as IValidator;
            if (iField == null) return;
            var res = iField.Validate(request);
            if (res.IsValid) return;
                result.Errors.Add(res);
            if (res.Container == null && request.ContainerIdentificator != null)
                res.Container = request.ContainerIdentificator;
        }

		internal void AddResource(IResource resource)
		{
			// Null is rejected. Resources go into the lazily created Resources list with no
			// duplicate check.
			if (resource == null) throw new ArgumentNullException("resource");
			Resources.Add(resource);
		}

		#region Conditions

		/// <summary>
		/// Gets conditions where object is output.
		/// </summary>
		/// <param name="object">The object.</param>
		/// <param name="conditionType">Filters the output to a specific condition type.</param>
		/// <returns>The conditions where the object are output</returns>
		public ICollection<ICondition> GetConditionsWhereObjectIsOutput(IConditionable @object, ConditionType? conditionType = null)
		{
			var result = new List<ICondition>();
			var conditionCollectionList = new List<ICondition>();
			// The sources are every section's field conditions (including sections inside groups,
			// through GetAllSections) and the form-level Conditions. Outputs are compared by
			// reference, each condition is listed at most once, and with conditionType set,
			// conditions of other types are skipped.
			foreach (var s in GetAllSections())
			{
				foreach (var c in s.GetFieldConditions())
					conditionCollectionList.Add(c);
			}

			foreach (var c in Conditions)
				conditionCollectionList.Add(c);

			foreach (ICondition condition in conditionCollectionList)
			{
				if (conditionType != null && condition.ConditionType != conditionType)
					continue;

				foreach (var o in condition.ConditionOutputs)
				{
					if (o == @object)
					{
						result.Add(condition);
						break;
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Gets conditions where the field is input.
		/// </summary>
		/// <param name="field">The field.</param>
		/// <param name="conditionType">Filters the output to a specific condition type.</param>
		/// <returns>The conditions where the field is input</returns>
	    public IEnumerable<ICondition> GetConditionsWhereFieldIsInput(Field field, ConditionType? conditionType = null)
		{
			var result = new List<ICondition>();
			var conditionCollectionList = new List<ICondition>();
			foreach (var s in GetAllSections())
			{
				foreach (var c in s.GetFieldConditions())
					conditionCollectionList.Add(c);
			}

			foreach (var c in Conditions)
				conditionCollectionList.Add(c);

			foreach (ICondition condition in conditionCollectionList)
			{
				if (conditionType != null && condition.ConditionType != conditionType)
					continue;

				foreach (var o in condition.ConditionInputs)
				{
					// Inputs are matched by reference on ConditionField, and a condition is listed
					// once even when several of its inputs use the field.
					if (o.ConditionField == field)
					{
						result.Add(condition);
						break;
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Removes a ConditionCollection from the form.
		/// </summary>
		/// <param name="conditionCollection">The conditionCollection.</param>
		/// <returns>Returns a boolean which is true if the ConditionCollection was successfully removed from the form.</returns>
		public bool RemoveConditionCollection(ICondition conditionCollection)
		{
			// Stops at the first section that reports a removal. Only collections held by sections
			// are searched; the form-level Conditions list is left as it is.
			foreach (var s in GetAllSections())
			{
				if (s.RemoveConditionCollection(conditionCollection))
					return true;
			}
			return false;
		}

		#endregion Conditions

		#region Removes

		/// <summary>
		/// Removes references to the field
		/// </summary>
		/// <param name="field">The field.</param>
		internal void RemoveFieldFromConditions(Field field)
		{
			if (field == null) throw new ArgumentNullException("field");
			var conditionCollections = GetConditionsWhereObjectIsOutput(field);
			foreach (var condition in conditionCollections)
			{
				condition.RemoveConditionOutput(field);
			}

			var conditions = GetConditionsWhereFieldIsInput(field);
			foreach (var condition in conditions)
			{
				// Inputs to remove are collected first, because removing them while
				// ConditionInputs is being enumerated would change that collection during the
				// loop. Output references were already removed above.
				var removeables = new List<IConditionInput>();
				foreach (var inp in condition.ConditionInputs)
				{
					if (inp.ConditionField == field)
						removeables.Add(inp);
				}

				foreach (var remov in removeables)
				{
					condition.RemoveConditionInput(remov);
				}
			}
		}
		#endregion

        public IEnumerable<IExecutable> Prefills
        {
            get
            {
                // Returns the backing list itself, typed as IEnumerable; additions go through
                // AddPrefill.
                return _prefills;
            }
        }

		#region Prefills

		/// <summary>
		/// Add IExecutable to the prefill collection
		/// </summary>
        internal void AddPrefill(IExecutable prefill)
		{
			if (prefill == null) throw new ArgumentNullException("prefill");
			// A prefill already in the list is ignored, using the default equality of Contains. A
			// prefill that is also a Field is linked to this form before being stored.
			if (Prefills.Contains(prefill)) return;
		    var field = prefill as Field;
			if (field != null) field.ParentEDocument = this;
			_prefills.Add(prefill);
		}
		#endregion

		#region Valideringer
		/// <summary>
		/// Add validator to the validator collection
		/// </summary>
		internal void AddValidator(IValidator validator)
		{
			if (validator == null) throw new ArgumentNullException("validator");
			// No duplicate check here. A validator that is also a Field is linked to this form
			// before being stored.
			var field = validator as Field;
			if (field != null) field.ParentEDocument = this;
			_validators.Add(validator);
		}
		#endregion Valideringer

		#region ValueTransfers

		/// <summary>
		/// Adds a ValueTransfer
		/// </summary>
		/// <param name="transfer">The value transfer object to add to the priroRo</param>
		public void AddValueTransfers(ValueTransferer transfer)
		{
			if (transfer == null) throw new ArgumentNullException("transfer");
			var field = transfer as Field;
			if (field != null) field.ParentEDocument = this;
			_valueTransfers.Add(transfer);
		}
		#endregion ValueTransfers

		#region Resultat

		/// <summary>
		/// Gets the fieldrelations.
		/// </summary>
        public IEnumerable<FieldRelation> GetFieldRelations()
		{
			// Combines relations that GetFieldsOfType finds among form calculations, prefills and
			// root-path section fields with the registered FieldRelations. GetFieldsOfType may
			// serve its cached list, so relations added to sections after its first call are not
			// seen.
			IEnumerable<FieldRelation> result = GetFieldsOfType<FieldRelation>() ?? new List<FieldRelation>();
			if (FieldRelations != null)
				result = result.Concat(FieldRelations);
			return result;
		}
        #endregion

        #region JSON

        /// <summary>
        /// Deserializes a given JSON object.
        /// </summary>
        /// <param name="json">The JSON object to deserialize.</param>
        /// <returns>The deserialized form.</returns>
        public static priroRo JsonDeserialize(JObject json)
        {
            string[] _;
            return JsonDeserialize(json, out _);
        }

        /// <summary>
        /// Deserializes a given JSON object.
        /// </summary>
        /// <param name="json">The JSON object to deserialize.</param>
        /// <param name="errors">The deserialization errors found.</param>
        /// <returns>The deserialized form.</returns>
        public static priroRo JsonDeserialize(JObject json, out string[] errors)
        {
            var builder = new FormBuilder();
            // FormBuilder supplies the form being filled as builder.Document. _deserializedFrom is
            // set to "json" first, and JsonSerialize later reports it as deserializedFrom in
            // Viewer mode.
            builder.Document._deserializedFrom = "json";
            var form = builder.Form();

            // Name is assigned before ResourceKey, and ResourceKey reads the same "id" property as
            // Id. When "name" is missing, the ResourceKey setter therefore fills the raw name from
            // the id.
            builder.Document.Caption = json.GetValue(JsonProperty_Caption)?.Value<string>();
            builder.Document.Name = json.GetValue(JsonProperty_Name)?.Value<string>();
            builder.Document.Id = json.GetValue(JsonProperty_Id)?.Value<string>();
            builder.Document.ResourceKey = json.GetValue(JsonProperty_Id)?.Value<string>();
            builder.Document.PdfHelpText = json.GetValue(JsonProperty_PdfHelpText)?.Value<string>();
            builder.Document.PdfFooterText = json.GetValue(JsonProperty_PdfFooterText)?.Value<string>();

            string paymentFixedAmount = json.GetValue(JsonProperty_PaymentFixedAmount)?.Value<string>();
            if (!string.IsNullOrEmpty(paymentFixedAmount))
            {
                // The amount is parsed with nb-NO rules, where ',' is the decimal separator, so
                // "250,50" gives 250.5. Values those rules reject are retried with invariant rules.
                // A missing or unparsable value gives 0, never null.
                var culture = new CultureInfo("nb-NO");
                if (double.TryParse(paymentFixedAmount, NumberStyles.Any, culture, out var paymentFixedAmountDouble))
                {
                    builder.Document.PaymentFixedAmount = paymentFixedAmountDouble;
                }
                else if (double.TryParse(paymentFixedAmount, NumberStyles.Any, CultureInfo.InvariantCulture, out var paymentFixedAmountInvariant))
                {
                    builder.Document.PaymentFixedAmount = paymentFixedAmountInvariant;
                }
                else
                {
                    builder.Document.PaymentFixedAmount = 0;
                }
            }
            else
            {
                builder.Document.PaymentFixedAmount = 0;
            }

            builder.Document.DifiSignTitle = json.GetValue(JsonProperty_DifiSignTitle)?.Value<string>();
            builder.Document.DifiSignMessage = json.GetValue(JsonProperty_DifiSignMessage)?.Value<string>();

            JsonDeserializeMeta(json, builder);

            JsonRead<int>(JsonProperty_Width, value => builder.Document.Width = value, json);
            // defaultCulture, when present, must be a name that CultureInfo accepts; otherwise the
            // constructor throws and deserialization stops.
            JsonRead<string>("defaultCulture", value => builder.Document.DefaultCulture = new System.Globalization.CultureInfo(value), json);

            IJEnumerable<JToken> sections = json[JsonProperty_Fields]?.AsJEnumerable();
            IJEnumerable<JToken> pages = json[JsonProperty_Pages]?.AsJEnumerable();

			// One context is shared by pages, prefills, validations, relations, transfers,
			// conditions and calculations, and it collects the errors returned through the out
			// parameter.
			var deserializeContext = new JsonDeserializeContext() { Form = builder.Document };
			// A top-level "fields" array means a single-page form, and the whole JSON object goes
			// to Section.JsonDeserialize as one page. "pages" is read only when there is no
			// "fields".
			if (sections != null)
            {
                var section = Section.JsonDeserialize(json, deserializeContext);
                form.Page(section);
            }
            else if (pages != null)
            {
                foreach (var page in pages)
                {
                    // A page given as a plain string becomes an object with that string as both id
                    // and caption. A page object without an id gets a new GUID, so every page
                    // reaches Section.JsonDeserialize with an id.
                    var pageObj = page as JObject;
                    if (pageObj == null)
                    {
                        var id = (string)page;
                        pageObj = new JObject(
                            new JProperty(JsonProperty_Id, id),
                            new JProperty(JsonProperty_Caption, id)
                        );
                    }
                    if (pageObj[JsonProperty_Id] == null)
                    {
                        pageObj.Add(new JProperty(JsonProperty_Id, Guid.NewGuid().ToString()));
                    }
                    var section = Section.JsonDeserialize(pageObj, deserializeContext);
                    form.Page(section);
                }
            }

			var prefills = json["prefills"] as JArray;
			if (prefills != null)
			{
				// Prefill entries are added straight to _prefills, bypassing AddPrefill's repeat
				// check; each is still linked to the form.
				Section.JsonDeserializeFields(prefills, field =>
				{
					deserializeContext.Form._prefills.Add(field as IExecutable);
					field.ParentEDocument = builder.Document;
				}, deserializeContext);
			}
            var validations = json["validations"] as JArray;
            if (validations != null)
            {
                // Validations, relations and transfers go through their Add methods, which reject
                // null. Each entry must deserialize to the matching type, because the as-cast
                // gives null otherwise and ArgumentNullException is thrown.
                Section.JsonDeserializeFields(validations, field =>
                {
                    deserializeContext.Form.AddValidator(field as IValidator);
                    field.ParentEDocument = builder.Document;
                }, deserializeContext);
            }

            var fieldRelations = json["fieldRelations"] as JArray;
            if (fieldRelations != null)
            {
                Section.JsonDeserializeFields(fieldRelations, field =>
                {
                    deserializeContext.Form.AddFieldRelation(field as FieldRelation);
                    field.ParentEDocument = builder.Document;
                }, deserializeContext);
            }

            var valueTransfers = json["valueTransfers"] as JArray;
            if (valueTransfers != null)
            {
                Section.JsonDeserializeFields(valueTransfers, field =>
                {
                    deserializeContext.Form.AddValueTransfers(field as ValueTransferer);
                    field.ParentEDocument = builder.Document;
                }, deserializeContext);
            }

            // Property layers are restored from the "propertyLayers" object by the storage's own
            // deserializer, using the shared context.
            var propertyLayers = json["propertyLayers"] as JObject;
            if (propertyLayers != null)
            {
                builder.Document.PropertyLayerStorage.JsonDeserialize(propertyLayers, deserializeContext);
            }

            var metaGenerators = json["metaGenerators"] as JArray;
            if (metaGenerators != null)
            {
                foreach (var meta in metaGenerators)
                {
                    // The sign job type is resolved by name (the integrations' type in eDocument.Core).
                    // If it cannot be loaded, the loop ends and no generator is restored. Every entry
                    // is treated as a sign job.
                    var digiSignJobType = Type.GetType("eDocument.Integration.DifiSignering.SignJob, eDocument.Core");
                    if (digiSignJobType == null) break;
                    var signJob = Activator.CreateInstance(digiSignJobType);
                    if (signJob == null) continue;
                    var signType = meta["multisignType"]?.ToString();
                    // multisignType must name a member of the nested SignType enum. Enum.Parse
                    // throws otherwise, including when the value is missing.
                    var signJobType = Enum.Parse(digiSignJobType.GetNestedType("SignType"), signType);
                    digiSignJobType.GetProperty("Type").SetValue(signJob, signJobType);
                    digiSignJobType.GetProperty("Title").SetValue(signJob, meta["multisignTitle"]?.ToString());
                    digiSignJobType.GetProperty("Message").SetValue(signJob, meta["multisignMessage"]?.ToString());
                    digiSignJobType.GetProperty("AvailableDays").SetValue(signJob, meta["multisignAvailableDays"]?.ToObject<int>());
                    // For each signer, every page in the JSON is searched for fields whose name
                    // equals the signer's SocialSecurityNumber, Sms and Email references. A page
                    // adds a Person only if it has the social security number field and at least
                    // one of the SMS or e-mail fields, so one signer can be added once per
                    // matching page.
                    foreach (var signer in meta["multisignSigners"])
                    {
                        JArray pagesJson;
                        if (json[JsonProperty_Pages] != null && (pagesJson = json[JsonProperty_Pages] as JArray) != null)
                            foreach (var section in json[JsonProperty_Pages])
                            {
                                var ssnJToken = section[JsonProperty_Fields].FirstOrDefault(f => f[JsonProperty_Name]?.ToString() == signer["SocialSecurityNumber"]?.ToString());
                                var smsJToken = section[JsonProperty_Fields].FirstOrDefault(f => f[JsonProperty_Name]?.ToString() == signer["Sms"]?.ToString());
                                var mailJToken = section[JsonProperty_Fields].FirstOrDefault(f => f[JsonProperty_Name]?.ToString() == signer["Email"]?.ToString());
                                if (ssnJToken == null) continue;
                                if (smsJToken == null && mailJToken == null) continue;
                                var person = digiSignJobType.GetNestedType("Person");
                                var instance = Activator.CreateInstance(person);
                                // The matched field JSON is converted with ToObject into the
                                // corresponding field types and set on the Person by reflection. A
                                // missing SMS or e-mail field leaves that property null.
                                person.GetProperty("SocialSecurityNumber").SetValue(instance, ssnJToken?.ToObject<SocialSecurityNumberBox>());
                                person.GetProperty("Sms").SetValue(instance, smsJToken?.ToObject<TelephoneBox>());
                                person.GetProperty("Email").SetValue(instance, mailJToken?.ToObject<eMailBox>());
                                var signers = digiSignJobType.GetProperty("Signers").GetValue(signJob) as IList;
                                signers?.Add(instance);                                
                            }
                    }

                    // The job is added through an as-cast to MetaGenerator.
                    builder.Document.MetaGenerators?.Add(signJob as MetaGenerator);
                }
            }

            var conditions = json[JsonProperty_Conditions]?.AsJEnumerable();
            var conditionOutputs = new List<string>();
            if (conditions != null)
            {
                // Each entry becomes a ConditionCollection. With a parentSectionId it is attached
                // to that root section: outputType "field" adds it to the section, "section" makes
                // it the section's visibility condition, and any other or missing type throws.
                // Without a parent section it becomes a form-level condition.
                foreach (var condition in conditions)
                {                 
                    var conditionCollection = new ConditionCollection();
                    var outputType = condition.Value<string>("outputType");

                    conditionCollection.JsonDeserialize(condition, deserializeContext);

                    // The id of each condition's first output is recorded, so outputs used by more
                    // than one condition can be reported below.
                    if (conditionCollection.Output != null && conditionCollection.Output.Count > 0)
                        conditionOutputs.Add(conditionCollection.Output?.FirstOrDefault()?.Id);

                    string parentSectionId = condition.Value<string>(JsonProperty_ParentSectionId);
                    if (!string.IsNullOrWhiteSpace(parentSectionId))
                    {                       
                        var section = builder.Document.RootPath.Sections.FirstOrDefault(s => s.Id == parentSectionId);
                        if (section == null) throw new Exception("Unable to find section with id " + parentSectionId);

                        if(string.IsNullOrWhiteSpace(outputType)) throw new Exception("Missing outputType from condition-JSON");
                        if (outputType == "field")
                            section.AddConditionCollection(conditionCollection);
                        else if (outputType == "section") 
                            section.SectionVisibleConditions = conditionCollection;
                        else throw new Exception("Unknown outputType " + outputType);

                    }
                    else
                    {
                        builder.Document.Conditions.Add(conditionCollection);
                    }
                }
                // Output ids that occur more than once become a single deserialization error
                // listing them: ids x, y, x, y, z report x and y. Deserialization continues
                // afterwards.
                var duplicates = conditionOutputs.GroupBy(x => x).Where(g => g.Count() > 1).Select(g => g.Key).ToList();
                if (duplicates.Any())
                {
                    deserializeContext.AddError(
                        "Felt med id " + string.Join(", ", duplicates)
                        + " er brukt som output i flere betingelser."
                        + "Et felt kan kun brukes som output i en betingelse.");
                }
            }
            var calculations = json[JsonProperty_Calculations] as JArray;
            if (calculations != null)
            {
                foreach (var calcToken in calculations)
                {
                    if (calcToken == null) continue;
                    var calcObj = calcToken as JObject;
                    if (calcObj == null) continue;
                    // A calculation with parentSectionId is added as a field of that root section,
                    // which must exist; otherwise it joins the form-level Calculations.
                    // ParentEDocument is set and the calculation placed before
                    // calc.JsonDeserialize runs.
                    var calc = new Calculation { ParentEDocument = builder.Document };
                    string parentSectionId = calcObj[JsonProperty_ParentSectionId]?.ToString();
                    if (parentSectionId != null)
                    {
                        var section = builder.Document.RootPath.Sections.FirstOrDefault(s => s.Id == parentSectionId);
                        if (section == null) throw new ArgumentException("Cannot get the parent section.", "parentSection");
                        section.AddField(calc);
                    }
                    else
                    {
                        builder.Document.Calculations.Add(calc);
                    }
                    calc.JsonDeserialize(calcObj, deserializeContext);
                }
            }

            IJEnumerable<JToken> readMoreItems = json[JsonProperty_ReadMore]?.AsJEnumerable();
			
            if (readMoreItems != null)
            {
				foreach (var readMore in readMoreItems)
				{
				    // Non-object entries are skipped. An item's ResourceKey is read from its "id"
				    // property.
				    var readMoreObj = readMore as JObject;
				    if (readMoreObj == null) continue;
                    var caption = readMoreObj.GetValue(JsonProperty_Caption)?.Value<string>();
                    var url = readMoreObj.GetValue(JsonProperty_Url)?.Value<string>();
                    var resourceKey = readMoreObj.GetValue(JsonProperty_Id)?.Value<string>();
                    var readMoreItem = new ReadMoreItem
                    {
                        Caption = caption,
                        Url = url,
                        ResourceKey = resourceKey,
                    };
				    builder.Document.ReadMoreControl.ReadMoreItems.Add(readMoreItem);
                }



            }

            // Post-deserialization runs only after every part has been registered with the
            // context, and the errors it has collected become the out array.
            deserializeContext.RunPostDeserialization();
			errors = deserializeContext.Errors?.ToArray();
			return builder.Document;
        }

        /// <summary>
		/// Retrieves validation messages if the priroRo is missing critical information.
		/// </summary>
        public List<string> JsonValidation()
        {
            // Messages are gathered, never thrown: section and field checks first, then form-level
            // value transfers and calculations, with each missing part adding its own message.
            var errorList = new List<string>();
            JasonValidationFields(ref errorList);
            if (ValueTransfers != null && ValueTransfers.Any())
            {
                foreach (var transfer in ValueTransfers)
                {
                    if (transfer.SourceField == null)
                    {
                        errorList.Add("Verdioverføringen mangler obligatorisk inputfelt.");
                    }
                    if (transfer.DestinationField == null)
                    {
                        errorList.Add("Verdioverføringen mangler obligatorisk outputfelt.");
                    }
                }
            }
            if (Calculations != null && Calculations.Any())
            {
                foreach (var calc in Calculations)
                {
                    if (calc.CalculationUnits == null || calc.CalculationUnits.Count == 0)
                    {
                        errorList.Add("Kalkulasjon mangler obligatorisk inputfelt.");
                    }
                    if (calc.Output == null || calc.Output.Count == 0)
                    {
                        errorList.Add("Kalkulasjon mangler obligatorisk outputfelt.");
                    }
                }
            }
            return errorList;
        }

        private void JasonValidationFields(ref List<string> errorList)
        {
            // foundSectionNames first collects section names and is then passed to ValidateFields
            // as the list of names already seen. Section and field names therefore share one list,
            // and a name already present from either source is reported as a repeat.
            var foundSectionNames = new List<string>();
            var sections = GetAllSections();
            if (sections != null && sections.Any())
            {
                foreach (var s in sections)
                {

                    if (!foundSectionNames.Contains(s.Name))
                        foundSectionNames.Add(s.Name);
                    else
                    {
                        errorList.Add("Seksjonsnavn '" + s.Name + "' er ikke unikt.'");
                    }


                    var fields = s.Fields?.ToList();
                    if (fields != null && fields.Any())
                    {
                        foreach (Field field in fields)
                        {
                            string message = "";
                            // controlType is the last dotted segment of FieldType's text: a type
                            // printed as "A.B.TextBox" gives "TextBox". A blank segment falls back
                            // to "Kontroll".
                            string controlType = !string.IsNullOrWhiteSpace(field.FieldType.ToString().Split('.').Last()) ? field.FieldType.ToString().Split('.').Last() : "Kontroll";
                            // Only fields whose exact type is Panel are opened, down to three
                            // nesting levels below the section. Subclasses of Panel are not
                            // descended into. A panel's children are checked before the panel
                            // itself, which is checked at the end of the loop.
                            if (field.GetType() == typeof(Panel))
                            {
                                var subFields = ((Panel)field).Fields;

                                if (subFields != null && subFields.Any())
                                {
                                    foreach (Field subfield in subFields)
                                    {
                                        string subcontrolType = !string.IsNullOrWhiteSpace(subfield.FieldType.ToString().Split('.').Last()) ? subfield.FieldType.ToString().Split('.').Last() : "Kontroll";
                                        ValidateFields(ref errorList, subfield.GetType(), subfield, message, s, ref foundSectionNames, subcontrolType);

                                        if (subfield.GetType() == typeof(Panel))
                                        {
                                            var subsubFields = ((Panel)subfield).Fields;
                                            if (subsubFields != null && subsubFields.Any())
                                            {
                                                foreach (Field subsubfield in subsubFields)
                                                {
                                                    string subsubcontrolType = !string.IsNullOrWhiteSpace(subsubfield.FieldType.ToString().Split('.').Last()) ? subsubfield.FieldType.ToString().Split('.').Last() : "Kontroll";
                                                    ValidateFields(ref errorList, subsubfield.GetType(), subsubfield, message, s, ref foundSectionNames, subsubcontrolType);
                                                    if (subsubfield.GetType() == typeof(Panel))
                                                    {
                                                        var subsubsubFields = ((Panel)subsubfield).Fields;
                                                        if (subsubsubFields != null && subsubsubFields.Any())
                                                        {
                                                            foreach (Field subsubsubfield in subsubsubFields)
                                                            {
                                                                string subsubsubcontrolType = !string.IsNullOrWhiteSpace(subsubsubfield.FieldType.ToString().Split('.').Last()) ? subsubsubfield.FieldType.ToString().Split('.').Last() : "Kontroll";
                                                                ValidateFields(ref errorList, subsubsubfield.GetType(), subsubsubfield, message, s, ref foundSectionNames, subsubsubcontrolType);
                                                            }
                                                        }
                                                    }
                                                }
                                            }

                                        }
                                    }
                                }
                            }
                            ValidateFields(ref errorList, field.GetType(), field, message, s, ref foundSectionNames, controlType);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Each branch matches on exact type except the last, which takes any InputField, so one
        /// field can be checked by a type branch and then again as an input field. message arrives
        /// empty from the caller, and the branches extend it.
        /// </summary>
        private static void ValidateFields(ref List<string> errorList, Type fieldType, Field field, string message, Section section, ref List<string> foundNames, string controlType)
        {

            // Footer columns need both an output field and a source row column with a field, and
            // each missing part adds its own message. After that, each grid input field needs a
            // non-blank NameSerializable and a Name not yet seen.
            if (fieldType == typeof(DataGrid))
            {
                var grid = (DataGrid)field;

                var foundFooterRow = grid.FooterRow;
                if (foundFooterRow != null)
                {
                    foreach (FooterColumn foundColumn in foundFooterRow.FooterColumns)
                    {
                        if (foundColumn.Field == null)
                        {
                            errorList.Add("Kalkulasjon mangler obligatorisk outputfelt.");
                        }
                        if (foundColumn.RowColumn == null || foundColumn.RowColumn.Field == null)
                        {
                            errorList.Add("Kalkulasjon mangler obligatorisk inputfelt.");
                        }
                    }
                }
                var gridFields = grid.GetFields()?.ToList();
                foreach (Field gridfield in gridFields)
                {
                    if (typeof(InputField).IsAssignableFrom(gridfield.FieldType))
                    {
                        var foundInputField = (InputField)gridfield;

                        message = "";

                        if (string.IsNullOrWhiteSpace(foundInputField.NameSerializable))
                        {
                            if (foundInputField.Name != null)
                            {
                                message += "Feltnavn '" + foundInputField.Name + "' for " + grid.Name + " i seksjon '" + section.Name + "'";
                            }
                            if (foundInputField.ParentPanel != null)
                                message += $", i panel '{foundInputField.ParentPanel}'";
                            message += " kan ikke være identisk med tittel.";
                            errorList.Add(message);
                            continue;
                        }
                        if (!foundNames.Contains(foundInputField.Name))
                            foundNames.Add(foundInputField.Name);
                        else
                        {
                            message += "Feltnavn '" + foundInputField.Name + "' for " + controlType + " i seksjon '" + section.Name + "'";
                            if (foundInputField.ParentPanel != null)
                                message += $", i panel '{foundInputField.ParentPanel}'";
                            message += ". '" + foundInputField.Name + "' er ikke unik.";
                            errorList.Add(message);
                        }
                    }
                }
            }

            if (fieldType == typeof(Calculation))
            {
                var calc = (Calculation)field;

                if (calc.CalculationUnits == null || calc.CalculationUnits.Count == 0)
                {
                    errorList.Add("Kalkulasjon mangler obligatorisk inputfelt.");
                }
                if (calc.Output == null || calc.Output.Count == 0)
                {
                    errorList.Add("Kalkulasjon mangler obligatorisk outputfelt.");
                }
            }

            if (fieldType == typeof(ValueTransferer))
            {
                var valueTransfer = (ValueTransferer)field;

                if (valueTransfer.SourceField == null)
                {
                    errorList.Add("Verdioverføringen mangler obligatorisk inputfelt.");
                }
                if (valueTransfer.DestinationField == null)
                {
                    errorList.Add("Verdioverføringen mangler obligatorisk outputfelt.");
                }
            }

            // Labels join the same list of names, keyed by Name.
            if (fieldType == typeof(DataLabel))
            {
                var lab = (DataLabel)field;
                if (!foundNames.Contains(lab.Name))
                    foundNames.Add(lab.Name);
                else
                {
                    message += "Feltnavn '" + lab.Name + "' for " + controlType + " i seksjon '" + section.Name + "'";
                    if (lab.ParentPanel != null)
                        message += $", i panel '{lab.ParentPanel}'";
                    message += ". '" + lab.Name + "' er ikke unik.";
                    errorList.Add(message);
                }
            }

            if (fieldType == typeof(RadioButtonList))
            {
                var foundRadioButtonList = (RadioButtonList)field;
                var foundFieldOptions = foundRadioButtonList.Options;
                foreach (var foundFieldOption in foundFieldOptions)
                {
                    // Only options whose exact type is FieldOption are counted, keyed by NameRaw.
                    // The list spans all sections, so two lists anywhere in the form that reuse an
                    // option name are reported.
                    if (foundFieldOption != null && foundFieldOption.GetType() == typeof(FieldOption))
                    {
                        var foundOption = (FieldOption)foundFieldOption;
                        if (!foundNames.Contains(foundOption.NameRaw))
                            foundNames.Add(foundOption.NameRaw);
                        else
                        {
                            message = "";
                            message += "Feltnavn '" + foundOption.NameRaw + "' for " + controlType + " i seksjon '" + section.Name + "' for '" + foundRadioButtonList.Name + "'";
                            if (foundRadioButtonList.ParentPanel != null)
                                message += $", i panel '{foundRadioButtonList.ParentPanel}'";
                            message += ". '" + foundOption.NameRaw + "' er ikke unik.";
                            errorList.Add(message);
                        }
                    }
                }
            }

            if (fieldType == typeof(CheckBoxList))
            {
                var foundRadioButtonList = (CheckBoxList)field;
                var foundFieldOptions = foundRadioButtonList.Options;
                foreach (var foundFieldOption in foundFieldOptions)
                {
                    if (foundFieldOption != null && foundFieldOption.GetType() == typeof(FieldOption))
                    {
                        var foundOption = (FieldOption)foundFieldOption;
                        if (!foundNames.Contains(foundOption.NameRaw))
                            foundNames.Add(foundOption.NameRaw);
                        else
                        {
                            message = "";
                            message += "Feltnavn '" + foundOption.NameRaw + "' for " + controlType + " i seksjon '" + section.Name + "' for '" + foundRadioButtonList.Name + "'";
                            if (foundRadioButtonList.ParentPanel != null)
                                message += $", i panel '{foundRadioButtonList.ParentPanel}'";
                            message += ". '" + foundOption.NameRaw + "' er ikke unik.";
                            errorList.Add(message);
                        }
                    }
                }
            }

            if (typeof(InputField).IsAssignableFrom(fieldType))
            {

                var foundInputField = (InputField)field;

                // A blank NameSerializable yields one message and ends the check, so such a field
                // never enters the list of names. Otherwise NameSerializable is the key checked
                // against every earlier name.
                if (string.IsNullOrWhiteSpace(foundInputField.NameSerializable))
                {
                    if (foundInputField.Name != null)
                    {
                        message += "Feltnavn '" + foundInputField.Name + "' for " + controlType + " i seksjon '" + section.Name + "'";
                    }
                    if (foundInputField.ParentPanel != null)
                        message += $", i panel '{foundInputField.ParentPanel}'";
                    message += " kan ikke være identisk med tittel.";
                    errorList.Add(message);
                    return;
                }

                var fieldName = foundInputField.NameSerializable;
                if (!foundNames.Contains(fieldName))
                    foundNames.Add(fieldName);
                else
                {
                    message += "Feltnavn '" + fieldName + "' for " + controlType + " i seksjon '" + section.Name + "'";
                    if (foundInputField.ParentPanel != null)
                        message += $", i panel '{foundInputField.ParentPanel}'";
                    message += ". '" + fieldName + "' er ikke unik.";
                    errorList.Add(message);
                }

                // A dot in Name is reported separately; GetFieldWithName would split such a name
                // into a section part and a field part.
                if (foundInputField.Name != null && foundInputField.Name.Contains('.'))
                {
                    message += "Feltnavn '" + fieldName + "' for " + controlType + " i seksjon '" + section.Name + "' kan ikke ha punktum i navnet.";
                    errorList.Add(message);
                }
            }
        }

        /// <summary>
        /// Form-level conditions, created on first read. JsonDeserialize adds the conditions that
        /// have no parent section here.
        /// </summary>
        public List<ICondition> Conditions
        {
            get
            {
                return _conditions ?? (_conditions = new List<ICondition>());
            }
        }

        /// <summary>
        /// Holds "json" or "binary" when set by JsonDeserialize or BinaryDeserialize. JsonSerialize
        /// reports it only in Viewer mode.
        /// </summary>
        internal string DeserializedFrom
        {
            get
            {
                return _deserializedFrom;
            }
        }

         private string _resourceKey;
         private List<ICondition> _conditions;
         private List<Core.ResponseGen.FriendlyPdf.Signature> _pdfSignatures;
         private string _pdfHelpText, _pdfFooterText;
         private string _deserializedFrom;

        private static void JsonDeserializeMeta(JObject json, FormBuilder builder)
        {
            // Reads meta.dublinCore only when both exist and dublinCore is an object. Each
            // DublinCoreMeta property is overwritten with the JSON value, or null when missing;
            // Date is assigned only when present, so an existing Date survives JSON without one.
            var metaObject = json[JsonProperty_Meta]?.AsJEnumerable();
            if(metaObject != null)
            {
                var dcMeta = metaObject[JsonProperty_DublinCore]?.AsJEnumerable() as JObject;
                if (dcMeta != null)
                {
                    builder.Document.DublinCoreMeta.Description = dcMeta[JsonProperty_Description]?.Value<string>();
                    builder.Document.DublinCoreMeta.Contributor = dcMeta[JsonProperty_Contributor]?.Value<string>();
                    builder.Document.DublinCoreMeta.Coverage = dcMeta[JsonProperty_Coverage]?.Value<string>();
                    builder.Document.DublinCoreMeta.Type = dcMeta[JsonProperty_Type]?.Value<string>();
                    builder.Document.DublinCoreMeta.Subject = dcMeta[JsonProperty_Subject]?.Value<string>();
                    builder.Document.DublinCoreMeta.Format = dcMeta[JsonProperty_Format]?.Value<string>();

                    if (dcMeta[JsonProperty_Date] != null)
                        builder.Document.DublinCoreMeta.Date = dcMeta[JsonProperty_Date]?.Value<DateTime?>();

                    builder.Document.DublinCoreMeta.Identifier = dcMeta[JsonProperty_Identifier]?.Value<string>();
                    var losSubject = dcMeta[JsonProperty_LosSubject]?.Value<string>();
                    // losSubject is a comma-separated string, and each untrimmed piece becomes an
                    // item: "A, B" gives "A" and " B". Without a losSubject, the existing items
                    // are kept.
                    var losSubjectItems = new LosSubjectItemCollection();
                    if (losSubject != null && !string.IsNullOrEmpty(losSubject))
                    {
                        var output = losSubject.Split(',');

                        foreach (var item in output)
                        {
                            var losSubjectItem = new LosSubjectItem
                            {
                                Caption = item
                            };
                            losSubjectItems.Add(losSubjectItem);
                        }
                        builder.Document.DublinCoreMeta.LosSubject.LosSubjectItems = losSubjectItems;
                    }
                    builder.Document.DublinCoreMeta.Source = dcMeta[JsonProperty_Source]?.Value<string>();
                    builder.Document.DublinCoreMeta.Relation = dcMeta[JsonProperty_Relation]?.Value<string>();
                    builder.Document.DublinCoreMeta.Rights = dcMeta[JsonProperty_Rights]?.Value<string>();
                    builder.Document.DublinCoreMeta.Language = dcMeta[JsonProperty_Language]?.Value<string>();
                    builder.Document.DublinCoreMeta.Publisher = dcMeta[JsonProperty_Publisher]?.Value<string>();
                }
            }
        }

        /// <summary>
        /// Serializes this object to JSON object.
        /// </summary>
        /// <returns>The serialized form.</returns>
        public JObject JsonSerialize(Controls.JsonSerializeContext context)
        {
            // SerializationMode must be set. context.Form is pointed at this form before anything
            // else, and the Dublin Core block below reads through it.
            if (!context.SerializationMode.HasValue) throw new ArgumentNullException("SerializationMode");
            JObject json = new JObject();
            context.Form = this;
            JsonAddIfNotNullOrEmpty(JsonProperty_Caption, () => Caption, json);
            JsonAddIfNotNullOrEmpty(JsonProperty_Name, () => Name, json);
            JsonAddIfNotNullOrEmpty(JsonProperty_Id, () => Id, json);

            JsonAddIfNotNullOrEmpty(JsonProperty_PdfHelpText, () => PdfHelpText, json);
            JsonAddIfNotNullOrEmpty(JsonProperty_PdfFooterText, () => PdfFooterText, json);

            // Payment and signing texts go only into Designer output, and the deserialization
            // origin only into Viewer output.
            if (context.SerializationMode == JsonSerializeContext.Mode.Designer)
            {
                JsonAddIfNotNullOrEmpty(JsonProperty_PaymentFixedAmount, () => PaymentFixedAmount, json);
                JsonAddIfNotNullOrEmpty(JsonProperty_DifiSignMessage, () => DifiSignMessage, json);
                JsonAddIfNotNullOrEmpty(JsonProperty_DifiSignTitle, () =>  DifiSignTitle, json);
            }
			if(context.SerializationMode == JsonSerializeContext.Mode.Viewer)
				JsonAddIfNotNullOrEmpty("deserializedFrom", () => DeserializedFrom, json);

            if (Width != null)
                JsonAddIfNotNullOrEmpty(JsonProperty_Width, () => Width.ToString(), json);
            // resourceKey holds the converted ResourceKey only for binary sources with resources;
            // in every other case Id is written.
            if (context.SourceFileType == Controls.SourceFileType.Binary && context.HasResources)
                JsonAddIfNotNullOrEmpty(JsonProperty_ResourceKey, () => Field.ConvertResourceKeyPart(ResourceKey), json);
            else
                JsonAddIfNotNullOrEmpty(JsonProperty_ResourceKey, () => Id, json);
            // fromCore is written as true on every call.
            JsonAddIfTrue("fromCore", () => true, json);
			// Only a culture stored in the backing field is written, so the getter's
			// current-culture fallback is never persisted.
			if (_defaultCulture != null) JsonAddIfNotNullOrEmpty("defaultCulture", () => DefaultCulture.Name, json);

			// DublinCoreMeta never returns null, so the meta block is always present, with a
			// dublinCore object that may be empty. Its title comes from the form's title field,
			// not from the Dublin Core object.
			if (context.Form.DublinCoreMeta != null)
            {
                var ms = new JObject();
                json.Add(JsonProperty_Meta, ms);
                var dc = new JObject();
                ms.Add(JsonProperty_DublinCore, dc);
                JsonAddIfNotNullOrEmpty(JsonProperty_Description, () => context.Form.DublinCoreMeta?.Description, dc);
                JsonAddIfNotNullOrEmpty(JsonProperty_Contributor, () => context.Form.DublinCoreMeta?.Contributor, dc);
                JsonAddIfNotNullOrEmpty(JsonProperty_Date, () => context.Form.DublinCoreMeta?.Date, dc);
                JsonAddIfNotNullOrEmpty(JsonProperty_Coverage, () => context.Form.DublinCoreMeta?.Coverage, dc);
                JsonAddIfNotNullOrEmpty(JsonProperty_Type, () => context.Form.DublinCoreMeta?.Type, dc);
                JsonAddIfNotNullOrEmpty(JsonProperty_Subject, () => context.Form.DublinCoreMeta?.Subject, dc);
                JsonAddIfNotNullOrEmpty(JsonProperty_Format, () => context.Form.DublinCoreMeta?.Format, dc);
                JsonAddIfNotNullOrEmpty(JsonProperty_Identifier, () => context.Form.DublinCoreMeta?.Identifier, dc);
                JsonAddIfNotNullOrEmpty(JsonProperty_Source, () => context.Form.DublinCoreMeta?.Source, dc);

                // Captions are joined with ", " and the final two characters are removed, so items
                // "A" and "B" give "A, B". JsonDeserializeMeta splits on ',' without trimming.
                if (context.Form.DublinCoreMeta.LosSubject != null && context.Form.DublinCoreMeta.LosSubject.LosSubjectItems != null)
                {
                    var losSubjects = new StringBuilder();
                    foreach (var item in context.Form.DublinCoreMeta.LosSubject.LosSubjectItems)
                    {
                        losSubjects.Append(item.Caption);
                        losSubjects.Append(", ");
                    }
                    if (losSubjects.Length > 0)
                    {
                        losSubjects.Remove(losSubjects.Length - 2, 2);
                        JsonAddIfNotNullOrEmpty(JsonProperty_LosSubject, () => losSubjects.ToString(), dc);
                    }     
                }

                JsonAddIfNotNullOrEmpty(JsonProperty_Relation, () => context.Form.DublinCoreMeta?.Relation, dc);
                JsonAddIfNotNullOrEmpty(JsonProperty_Rights, () => context.Form.DublinCoreMeta?.Rights, dc);
                JsonAddIfNotNullOrEmpty(JsonProperty_Language, () => context.Form.DublinCoreMeta?.Language, dc);
                JsonAddIfNotNullOrEmpty(JsonProperty_Title, () => title, dc);
                JsonAddIfNotNullOrEmpty(JsonProperty_Publisher, () => context.Form.DublinCoreMeta?.Publisher, dc);
            }

			// RootPath is serialized first, with the same context. The context's Conditions,
			// Calculations, Prefills and Validations lists are read only after that call.
			if (RootPath != null)
			{
				var pages = RootPath.JsonSerialize(context);
				json.Add(JsonProperty_Pages, pages);
			}

            // Section-held conditions come from the context with their section id and type, and
            // form-level ones follow with no section. The array is added only when at least one
            // condition exists.
            if (context.Conditions.Count > 0 || Conditions.Count > 0)
			{
			    var conds = new JArray();
			    json.Add(JsonProperty_Conditions, conds);
			    if (context.Conditions.Count > 0)
			    {
			        foreach (var condition in context.Conditions)
			        {
			            if (condition == null) continue;
			            conds.Add(condition.Condition.JsonSerialize(context, condition.ParentSection.Id, condition.Type));
			        }
			    }
                foreach (var condition in Conditions)
			    {
			        if (condition == null) continue;
			        conds.Add(condition.JsonSerialize(context, null, null));
			    }
			}

			// Form-level and context calculations share one array, which is left out when there
			// were none or every serialization returned null.
			if (context.Calculations.Count > 0 || Calculations?.Count != 0)
			{
				var calculations = new List<Calculation>();
				if (Calculations != null) calculations.AddRange(Calculations);
				if (context.Calculations != null) calculations.AddRange(context.Calculations);

				var calcs = new JArray();

				foreach (var calc in calculations)
				{
					var calcJson = calc.JsonSerialize(context);
					if (calcJson != null)
						calcs.Add(calcJson);
				}
				if (calcs.Count != 0) json.Add(JsonProperty_Calculations, calcs);
			}

			if (context.SerializationMode == JsonSerializeContext.Mode.Viewer)
			{
			    if (Validators != null && Validators.Any())
			    {
			        foreach (var validator in Validators)
			        {
			            if (validator == null) continue;
			            Section validatorSection;

			            // In Viewer mode a validator is written into the "fields" array of a
			            // section instead of at top level: the right input's section for
			            // CompareValidator, the last field's section for RequireValidator, and the
			            // validated field's section for ValidationError. Any other validator type
			            // throws, and a validator without a section is dropped.
			            var compareValidator = validator as CompareValidator;
			            if (compareValidator != null)
			            {
			                validatorSection = compareValidator.RightInput?.Parent;
			            }
			            else
			            {
			                var requireValidator = validator as RequireValidator;
			                if (requireValidator != null)
			                {
			                    validatorSection = requireValidator.Fields.LastOrDefault()?.Parent;
			                }
			                else
			                {
			                    var validationError = validator as ValidationError;
			                    if (validationError != null)
			                    {
			                        validatorSection = validationError.FieldToValidate?.Parent;
			                    }
			                    else
			                        throw new Exception("Unsupported validator-type: " + validator.GetType().Name);
			                }
			            }

			            if (validatorSection != null)
			            {
			                var v = context.GetJsonSection(validatorSection);
			                var validatorJson = validator.JsonSerialize(context);
			                ((JArray)v[JsonProperty_Fields]).Add(validatorJson);
			            }
			        }
			    }

				// Viewer output merges context prefills, form prefills, field relations and value
				// transfers into one "prefills" array, skipping null entries and null
				// serializations.
				var ps = new List<IExecutable>();
				if (context.Prefills != null) ps.AddRange(context.Prefills);
                if (Prefills != null) ps.AddRange(Prefills);
				if (FieldRelations != null) ps.AddRange(FieldRelations);
				if (ValueTransfers != null) ps.AddRange(ValueTransfers);

				if (ps.Count != 0)
				{
					var prefs = new JArray();
					json.Add("prefills", prefs);
					foreach (var prefill in ps)
					{
					    if (prefill == null) continue;
					    var prefillJson = prefill.JsonSerialize(context);
						if (prefillJson != null) prefs.Add(prefillJson);
					}
				}

                if (MetaGenerators != null && MetaGenerators.Any())
                {
                    var metaGens = new JArray();
                    json.Add("metaGenerators", metaGens);
                    foreach (var metaGen in MetaGenerators)
                    {
                        var metaGenJson = metaGen.JsonSerialize(context);
                        var type = metaGen.GetType();
                        // For a generator whose runtime type is named SignJob, its type, title,
                        // message, available days and signers are read by reflection and merged
                        // into its JSON. Signers without a social security number are left out.
                        if (type.Name == "SignJob")
                        {
                            var multiSignJson = new JObject
                                {
                                    { JsonProperty_MultiSignType, type.GetProperty("Type")?.GetValue(metaGen)?.ToString() },
                                    { JsonProperty_MultiSignTitle, type.GetProperty("Title")?.GetValue(metaGen)?.ToString() },
                                    { JsonProperty_MultiSignMessage, type.GetProperty("Message")?.GetValue(metaGen)?.ToString() },
                                    { JsonProperty_MultiSignAvailableDay, type.GetProperty("AvailableDays")?.GetValue(metaGen)?.ToString() },
                                };

                            var signers = type.GetProperty("Signers")?.GetValue(metaGen) as IEnumerable<object>;
                            var arr = new JArray();
                            if (signers != null)
                            {
                                foreach (var sign in signers)
                                {
                                    var ssn = sign.GetType().GetProperty("SocialSecurityNumber")?.GetValue(sign)?.ToString();
                                    var email = sign.GetType().GetProperty("Email")?.GetValue(sign)?.ToString();
                                    var sms = sign.GetType().GetProperty("Sms")?.GetValue(sign)?.ToString();
                                    if (String.IsNullOrEmpty(ssn)) continue;
                                    var jtoken = new JObject
                                        {
                                            { "SocialSecurityNumber", ssn },
                                            { "Email", email },
                                            { "SMS", sms },
                                        };
                                    arr.Add(jtoken);
                                }
                            }
                            multiSignJson[JsonProperty_MultiSignSigners] = arr;
                            metaGenJson.Merge(multiSignJson);
                        }
                        metaGens.Add(metaGenJson);
                    }
                }
            }
            else if (context.SerializationMode == JsonSerializeContext.Mode.Designer)
			{
                if (MetaGenerators != null && MetaGenerators.Any())
                {
                    var metaGens = new JArray();
                    json.Add("metaGenerators", metaGens);
                    foreach (var metaGen in MetaGenerators)
                    {
                        var metaGenJson = metaGen.JsonSerialize(context);
                        var type = metaGen.GetType();
                        // Designer output merges only the signers list for SignJob generators, and
                        // keeps every signer, including one without a social security number.
                        if (type.Name == "SignJob")
                        {
                            var multiSignJson = new JObject();

                            var signers = type.GetProperty("Signers")?.GetValue(metaGen) as IEnumerable<object>;
                            var arr = new JArray();
                            if (signers != null)
                            {
                                foreach (var sign in signers)
                                {
                                    var jtoken = new JObject
                                        {
                                            { "SocialSecurityNumber", sign.GetType().GetProperty("SocialSecurityNumber")?.GetValue(sign)?.ToString() },
                                            { "Email", sign.GetType().GetProperty("Email")?.GetValue(sign)?.ToString() },
                                            { "SMS", sign.GetType().GetProperty("Sms")?.GetValue(sign)?.ToString() },
                                        };
                                    arr.Add(jtoken);
                                }
                            }
                            multiSignJson[JsonProperty_MultiSignSigners] = arr;
                            metaGenJson.Merge(multiSignJson);
                        }
                        metaGens.Add(metaGenJson);
                    }
                }

                // Designer output lists validators that are Fields under "validations", and the
                // form's field relations under "fieldRelations".
                if (Validators != null && Validators.Any())
				{
					var validations = new JArray();
					json.Add("validations", validations);
					foreach (var validator in Validators)
					{
						var field = validator as Field;
						if (field != null)
						{
							var validatorJson = field.JsonSerialize(context);
							validations.Add(validatorJson);
						}
					}
				}
				if (FieldRelations != null && FieldRelations.Any())
				{
					var ruleArr = new JArray();
					json.Add("fieldRelations", ruleArr);
					foreach (var rule in FieldRelations)
					{
						var r = rule as FieldRelation;
						if (r != null)
						{
							var ruleJson = r.JsonSerialize(context);
							ruleArr.Add(ruleJson);
						}
					}
				}

				// Context prefills are sorted by kind: value transfers go to "valueTransfers", a
				// fixed set of integration prefill types goes to "prefills", and field relations
				// are appended to "fieldRelations", which may already hold the form's own
				// relations. Each array is added on first use.
				if (context.Prefills != null && context.Prefills.Any())
				{
					JArray validatorArr = new JArray(); //validFlow
					JArray valueTransferArr = new JArray(); //prefill
					JArray fieldRelationArr = new JArray();

					foreach (var prefill in context.Prefills)
					{
						var valueTransfer = prefill as ValueTransferer;
						if (valueTransfer != null)
						{
							if (!json.ContainsKey("valueTransfers")) json.Add("valueTransfers", validatorArr);
							validatorArr.Add(valueTransfer.JsonSerialize(context));
						}

                        // Integration prefills are recognized by substrings of their full type
                        // name rather than by a type check.
                        if (prefill.GetType().ToString().Contains("eDocument.Integration.DifiIdPorten.IdPortenPrefill")
                            || prefill.GetType().ToString().Contains("eDocument.Integration.Dsf.DsfPrefill")
                            || prefill.GetType().ToString().Contains("eDocument.Integration.EnhetsregOpenData.EnhetsregOpenData")
                            || prefill.GetType().ToString().Contains("eDocument.Integration.KommuneFraPostnr.KommuneFraPostnr")
                            || prefill.GetType().ToString().Contains("eDocument.Integration.Feide.FeidePrefill")
                            || prefill.GetType().ToString().Contains("eDocument.Integration.Matrikkel.MatrikkelPrefillAddressInfo")
                            || prefill.GetType().ToString().Contains("eDocument.Integration.Matrikkel.MatrikkelPrefillPerson"))
						{
							if (!json.ContainsKey("prefills")) json.Add("prefills", valueTransferArr);
							valueTransferArr.Add(prefill.JsonSerialize(context));
						}

						var fieldRelation = prefill as FieldRelation;
						if (fieldRelation != null)
						{
							if (!json.ContainsKey("fieldRelations")) json.Add("fieldRelations", fieldRelationArr);
							((JArray)json["fieldRelations"]).Add(fieldRelation.JsonSerialize(context));
						}
					}
				}

				// Context validations that are BaseValidator are appended to "validations", and
				// the array is created when the form had no validators of its own.
				if (context.Validations != null && context.Validations.Any())
				{
					JArray validatorArr = new JArray(); //validFlow

					foreach (var validTarget in context.Validations)
					{
						var valueTransfer = validTarget as BaseValidator;
						if (valueTransfer != null)
						{
							if (!json.ContainsKey("validations")) json.Add("validations", validatorArr);
							((JArray)json["validations"]).Add(valueTransfer.JsonSerialize(context));
						}
					}
				}

				// The form's value transfers and prefills are appended to any array the context
				// step already created, rather than replacing it.
				if (ValueTransfers != null && ValueTransfers.Any())
				{
					JArray validatorArr = new JArray(); //validFlow
					if (!json.ContainsKey("valueTransfers")) json.Add("valueTransfers", validatorArr);
					else validatorArr = (JArray)json["valueTransfers"];
					foreach (var transf in ValueTransfers)
					{
						var valueTransfer = transf as ValueTransferer;
						validatorArr.Add(valueTransfer.JsonSerialize(context));
					}
				}

				if (Prefills != null && Prefills.Any())
				{
					JArray validatorArr = new JArray(); //validFlow
					if (!json.ContainsKey("prefills")) json.Add("prefills", validatorArr);
					else validatorArr = (JArray)json["prefills"];
					foreach (var transf in Prefills)
					{
                        var prefillItem = transf as Field;
						validatorArr.Add(prefillItem.JsonSerialize(context));
					}
				}
                // Property layers are written only when their serializer returns a token.
                if (PropertyLayerStorage != null)
                {
                    var propertyLayerJToken = PropertyLayerStorage.JsonSerialize(context);
                    if (propertyLayerJToken != null)
                        json.Add("propertyLayers", propertyLayerJToken);
                }
            }

			// Read-more items are written in every mode, each with caption, url and resourceKey.
			if (ReadMoreControl != null && ReadMoreControl.ReadMoreItems != null && ReadMoreControl.ReadMoreItems.Count > 0)
			{
				var arr = new JArray();
				json.Add(JsonProperty_ReadMore, arr);

				foreach(var readItems in this.ReadMoreControl.ReadMoreItems)
				{
					var readMoreObject = new JObject
					{
					    {JsonProperty_Caption, readItems.Caption},
					    {JsonProperty_Url, readItems.Url},
					    {JsonProperty_ResourceKey, readItems.ResourceKey}
					};
                    arr.Add(readMoreObject);
				}
			}

			return json;
        }

        /// <summary>
        /// Reflects over public instance properties. Any type that is neither primitive nor string
        /// counts as complex and is expanded property by property, so a DateTime or decimal value
        /// becomes a nested object.
        /// </summary>
        private static JObject SerializeObject(object obj)
        {
            var settings = new JsonSerializerSettings
            {
                ReferenceLoopHandling = ReferenceLoopHandling.Ignore
            };

            var jsonObject = new JObject();

            var type = obj.GetType();
            var properties = type.GetProperties(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance);

            // Properties marked JsonIgnore, properties without a getter and null values are
            // skipped. A property whose read or conversion throws is reported on the console and
            // left out.
            foreach (var property in properties)
            {
                // Skipp properties that are not to be serialized
                if (property.GetCustomAttribute<JsonIgnoreAttribute>() != null)
                {
                    continue;
                }

                // Receive the property value if possible
                if (property.GetGetMethod() != null)
                {
                    try
                    {
                        var value = property.GetValue(obj);
                        if (value != null)
                        {
                            // Handle complex properties by serializing them recursively
                            if (IsComplexType(property.PropertyType))
                            {
                                var complexObject = SerializeObject(value);
                                jsonObject.Add(property.Name, complexObject);
                            }
                            else
                            {
                                jsonObject.Add(property.Name, JToken.FromObject(value));
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine($"Error accessing property '{property.Name}': {ex.Message}");
                    }
                }
            }

            return jsonObject;
        }

        private static bool IsComplexType(Type type)
        {
            return !type.IsPrimitive && type != typeof(string);
        }

        /// <summary>
        /// Nullable-struct variant: any non-null value is written, so 0 and false still appear, and
        /// a PaymentFixedAmount of 0 shows up in Designer output.
        /// </summary>
        internal static bool JsonAddIfNotNullOrEmpty<T>(string name, Func<T?> property, JObject jObject) where T : struct
        {
            var value = property();
            if (value != null)
            {
                jObject[name] = new JValue(value);
                return true;
            }
            return false;
        }

        /// <summary>
        /// String variant: null, empty and whitespace-only values are all left out.
        /// </summary>
        internal static bool JsonAddIfNotNullOrEmpty(string name, Func<string> property, JObject jObject)
        {
            var value = property();
            if (!string.IsNullOrWhiteSpace(value))
            {
                jObject[name] = value;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Writes true only when the delegate returns true; false adds nothing. It returns the same
        /// object, so calls can be chained.
        /// </summary>
        internal static JObject JsonAddIfTrue(string name, Func<bool> property, JObject jObject)
        {
            var value = property();
            if (value)
                jObject[name] = true;
            return jObject;
        }

        internal static void JsonRead<TPropertyType>(string name, Action<TPropertyType> setProperty, JToken json) where TPropertyType : IComparable<TPropertyType>
        {
            if (setProperty == null) throw new ArgumentNullException(nameof(setProperty));
            if (json == null) throw new ArgumentNullException(nameof(json));
            if (string.IsNullOrWhiteSpace(name)) throw new ArgumentException("Value cannot be null or whitespace.", JsonProperty_Name);
            var jsonToken = json[name];
            // A missing property leaves the target untouched. A present one is converted with
            // Value<T>, which throws when the token cannot become T.
            if (jsonToken == null) return;
            setProperty(jsonToken.Value<TPropertyType>());
        }
        #endregion

        /// <summary>
        /// Deserializes a given binary.
        /// </summary>
        /// <param name="binary">The binary.</param>
        /// <returns>The deserialized belbeVex.DOM.priroRo-object.</returns>
        public static priroRo BinaryDeserialize(byte[] binary)
        {
            var binaryDeserialized = BinaryDeserializer.Deserialize(binary);
            // The origin is marked "binary" after BinarySerializer has restored the object, for
            // JsonSerialize to report in Viewer mode.
            binaryDeserialized._deserializedFrom = "binary";
            return binaryDeserialized;
        }

        /// <summary>
        /// Serializes the form.
        /// </summary>
        /// <returns>Returns a binary representation of the form.</returns>
        public byte[] BinarySerialize()
        {
            return BinarySerializer.Serialize(this);
        }

        /// <summary>
        /// Reads a form from a file holding its binary representation (as Save writes it, and as a
        /// template version's file is stored).
        /// </summary>
        public static priroRo Open(string fileName)
        {
            return BinaryDeserialize(System.IO.File.ReadAllBytes(fileName));
        }

        /// <summary>
        /// Writes the form's binary representation to a file.
        /// </summary>
        public void Save(string fileName)
        {
            System.IO.File.WriteAllBytes(fileName, BinarySerialize());
        }

        /// <summary>
        /// Gets the first field with a certain id.
        /// </summary>
        /// <param name="fieldId">Id of the field.</param>
        /// <returns>The field or null if no field with the given id is found.</returns>
        public Field GetFieldWithId(string fieldId)
        {
            foreach (Path path in PathList)
            {
                foreach (Section section in path.Sections)
                {
                    Field result = section.GetFieldWithId(fieldId);
                    if (result != null) return result;
                }
            }
            return null;
        }
        #region Signer

        /// <summary>
        /// Gets all signers
        /// </summary>
        /// <param name="model">The core model</param>
        /// <param name="isAsyncSign">Gets only async sign fields if true, else it gets only sync fields</param>
        /// <returns>List of SocialSecurityNumber fields that are used as signers</returns>
        public ICollection<SocialSecurityNumberBox> GetSigners(ICoreModel model, bool isAsyncSign = false)
        {
            // FieldFinder selects SocialSecurityNumberBox fields flagged SignerAsync when
            // isAsyncSign is true, and Signer otherwise. An empty result is returned as null, so
            // callers must check for null rather than Count.
            FieldFinder finder = new FieldFinder(this, model);
            var retval = finder.Find<SocialSecurityNumberBox>(field => isAsyncSign ? field.SignerAsync : field.Signer);
            if (retval == null || retval.Count == 0) return null;
            return retval;
        }

        #endregion
    }
}
