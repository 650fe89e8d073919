/*
 * Models one page of a form: an ordered field collection, the page's captions and help texts,
 * visibility rules, and a hashtable that holds assorted per-page state. AddField reparents a field
 * and moves its per-field property table into the section's store, and RemoveField moves that
 * table back to the field. The lookup helpers walk the fields recursively into containers, data
 * grids, panels and path navigator sub-paths. The section writes itself out as XML data, as an XSD
 * element with annotations, and as JSON. The JSON field writer also routes calculations, prefills
 * and validators into the serialize context and inserts offset entries to pad layout rows.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Xml;
using System.Xml.Schema;
using eDocument.Controls;
using eDocument.Controls.Calculation;
using eDocument.Controls.Validators;
using eDocument.Core;
using static eDocument.Core.Fluent.Conditionally;
using eDocument.Core.Model;
using eDocument.Core.PropertyLayer;
using eDocument.Core.Resources;
using eDocument.Core.Util;
using Newtonsoft.Json.Linq;
using Field = eDocument.Controls.Field;

namespace eDocument.DOM
{
	[PropertyLayerTarget]
	[Serializable]
	public partial class Section : ISection, IPathContained, IeDocumentCoreObject, ICaptionable, IFieldContainer, IResourceContainer, IResourceLookup, IPropertyLayerTarget, IValidationable, IValidator, IConditionable
	{
        /// <summary>
        /// JSON property names used by both JsonDeserialize and JsonSerialize; renaming one changes
        /// the wire format in both directions.
        /// </summary>
        private static string JsonProperty_Caption = "caption";
        private static string JsonProperty_Id = "id";
        private static string JsonProperty_Name = "name";
        private static string JsonProperty_ResourceKey = "resourceKey";
        private static string JsonProperty_HelpFocus = "helpFocus";
        private static string JsonProperty_HelpClick = "helpClick";
        private static string JsonProperty_CaptionSummaryPage = "captionSummaryPage";
        private static string JsonProperty_IsHidden = "isHidden";
        private static string JsonProperty_Fields = "fields";
        private static string JsonProperty_Disabled = "disabled";

        /// <summary>
        /// Backing value for SummaryPageCaption; when null or empty the getter falls back to
        /// Caption.
        /// </summary>
        private string _summaryPageCaption;

        #region Collections

        /// <summary>
        /// Ordered list of the page's own fields; nested fields live inside container fields, not
        /// here.
        /// </summary>
        FieldCollection fields;

        #endregion

        #region Fields

        private string caption;
		private string name;
		private Path parent;
		private string helpText;
		private string explanation;
		/// <summary>
		/// Field-level conditions attached to this page; exposed as GetFieldConditions,
		/// FieldConditions and ISection.ConditionCollections, all over this same list.
		/// </summary>
		private ArrayList conditionCollections;

        [System.Xml.Serialization.XmlIgnore]
        private Hashtable hashtable;

        /// <summary>
        /// Rebuilt on every read of SubPaths; it holds only the last result.
        /// </summary>
        private ArrayList subPahts;
        private string _resourceKey;
        /// <summary>
        /// Null means "never set", which the Enabled getter treats as enabled.
        /// </summary>
        private bool? _enabled;
        #endregion

        #region Public Methods

        /// <summary>
        /// Typed ICollection view over the untyped conditions ArrayList; it is live, so changes
        /// through it affect the section directly.
        /// </summary>
        public class ConditionList : ICollection<ICondition>
        {
            private readonly ArrayList _inner;

            /// <summary>
            /// A null list is rejected here, so FieldConditions throws when the section has no
            /// condition list.
            /// </summary>
            internal ConditionList(ArrayList inner)
            {
                _inner = inner ?? throw new ArgumentNullException(nameof(inner));
            }

            public IEnumerator<ICondition> GetEnumerator()
            {
                // Cast throws InvalidCastException during enumeration if the list holds something
                // that is not an ICondition.
                return _inner.Cast<ICondition>().GetEnumerator();
            }

            public void Add(ICondition item)
            {
                _inner.Add(item);
            }

            public void Clear()
            {
                _inner.Clear();
            }

            public bool Contains(ICondition item)
            {
                return _inner.Contains(item);
            }

            public void CopyTo(ICondition[] array, int arrayIndex)
            {
                _inner.CopyTo(array, arrayIndex);
            }

            public bool Remove(ICondition item)
            {
                // ArrayList.Remove gives no result, so presence is checked first to report whether
                // anything was removed.
                var result = _inner.Contains(item);
                _inner.Remove(item);
                return result;
            }

            public int Count => _inner.Count;

            public bool IsReadOnly => _inner.IsReadOnly;

            System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
            {
                return GetEnumerator();
            }
        }
        /// <summary>
        /// Determines whether the specified instance is hidden.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if the specified instance is hidden; otherwise, <c>false</c>.
        /// </value>
        /// <since>5.0</since>
        [PropertyLayer]
        public bool IsHidden { get => PropertyLayerAttribute.Get(this, _isHidden); set { if (!PropertyLayerAttribute.Set(this, value)) _isHidden = value; } }
        /// <summary>
        /// Value used when the property layer does not supply one.
        /// </summary>
        private bool _isHidden;

		/// <summary>
		/// Determines whether the specified instance is enabled.
		/// </summary>
		/// <since>9.0.2</since>
		/// <value>
		/// 	<c>true</c> if the section is enabled; otherwise, <c>false</c>.
		/// </value>
		[PropertyLayer]
		public bool Enabled
		{
			// Property layer values take precedence; the stored value only serves as the fallback
			// passed to Get.
			get
			{
				if (!_enabled.HasValue)
					return PropertyLayerAttribute.Get(this, true);
				return PropertyLayerAttribute.Get(this, _enabled.Value);
			}
			// Set returns true when the property layer stored the value, in which case the local
			// field stays unchanged.
			set { if (!PropertyLayerAttribute.Set(this, value)) _enabled = value; }
		}

		/// <summary>
		/// A section with no parent path counts as selected; otherwise the parent path's selection
		/// state for the model decides.
		/// </summary>
		public bool IsInSelectedPath(ICoreModel model)
		{
			var path = Parent;
			if(path != null)
			{
				return path.IsSelected(model, true);
			} else
			{
				return true;
			}
		}

		/// <summary>
		/// Returns the number of fields
		/// </summary>
		/// <value>The field count.</value>
        public int FieldCount => fields.Count;

        /// <summary>
        /// Id is a thin alias over SectionId, so it is kept in the hashtable rather than a field;
        /// replacing Hashtable also replaces the Id.
        /// </summary>
        public string Id
	    {
	        get { return SectionId; }
            set { SectionId = value; }
	    }
	    [Obsolete("Use Id")]
	    string SectionId
	    {
	        // The stored value may be a string or a Guid. A string is returned as is, an empty
	        // Guid yields null, and any other Guid is returned as text.
	        get
	        {
	            string result = null;
	            object o = Hashtable["SectionID"];
	            if (o != null)
	            {
	                var s = o as string;
	                if (s != null)
	                {
	                    result = s;
	                }
	                else
	                {
	                    // Anything other than a string or Guid under this key throws
	                    // InvalidCastException here.
	                    var id = (Guid) o;
	                    if (id != Guid.Empty)
	                        result = id.ToString();
	                }
	            }
	            return result;
	        }
	        set { Hashtable["SectionID"] = value; }
	    }

		/// <summary>
		/// Gets or sets the condition collection that the Sections Hidden method uses to evaluate whether or not the specific section is visible.
		/// </summary>
		public ConditionCollection SectionVisibleConditions
		{
			// Returns null when no collection is stored or the stored value is of another type;
			// EvaluateVisible then treats the section as having no own rule.
			get
			{
			    return Hashtable["ConditionCollection"] as ConditionCollection;
			}
			set { Hashtable["ConditionCollection"] = value; }
		}

		/// <summary>
		/// Builds a new list on each read with the direct fields that are themselves containers;
		/// one level only.
		/// </summary>
		ArrayList FieldContainers
		{
			get
			{
				ArrayList fieldCont = new ArrayList();
				foreach (Field field in GetFields())
				{
					if (field is IFieldContainer)
					{
						fieldCont.Add(field);
					}
				}
				return fieldCont;
			}
		}

		Hashtable Hashtable
		{
			// Created on first access so the bag is never null through this property.
			get { return hashtable ?? (hashtable = new Hashtable()); }
            set { hashtable = value; }
		}

        /// <summary>
        /// Gets or sets an optional explanation of section contents to be shown to the user when clicking a help link to your form.
        /// </summary>
        /// <since>6.0</since>
        [Localizable("Help.Click")]
        public string Explanation
        {
            get { return explanation; }
            set { explanation = value; }
        }

		/// <summary>
		/// Has sub paths? (traverses fields on this page)
		/// </summary>
		/// <value><c>true</c> if [has sub paths]; otherwise, <c>false</c>.</value>
		/// <since>6.0</since>
		public bool HasSubPaths
		{
			// True as soon as any path navigator on the page has an option leading to a path with
			// at least one section; it checks the direct fields only.
			get
			{
				foreach (Field f in fields)
				{
					PathNavigatorControl p = f as PathNavigatorControl;
					if (p != null)
					{
						foreach(PathNavigatorOption option in p.Options)
						{
							if (option.GoToPath != null && option.GoToPath.Sections.Count > 0)
							{
								return true;
							}
						}
					}
				}
				return false;
			}
		}

		/// <summary>
		/// Has a sub path that is selected? (in parent document)
		/// </summary>
		/// <value><c>true</c> if [has sub paths]; otherwise, <c>false</c>.</value>
		/// <since>10.0</since>
		public bool HasSelectedSubPath(ICoreModel model, out Path path)
		{
			// Skips navigators that are not visible for the model and returns the first selected
			// option whose target path has sections, together with that path.
			foreach (Field f in fields)
			{
				PathNavigatorControl p = f as PathNavigatorControl;
				if (p != null && p.EvaluateVisible(model, null,true,true))
				{
					foreach (PathNavigatorOption option in p.Options)
					{
						if (option.GoToPath != null && option.GoToPath.Sections.Count > 0)
						{
							if (p.IsSelected(option, model, null))
							{
								path = option.GoToPath;
								return true;
							}
						}
					}
				}
			}
			// Out parameter must be assigned on every exit, so a miss yields null together with
			// false.
			path = null;
			return false;
		}

		/// <summary>
		/// Returns the child (sub) pages of this section (traverses fields)
		/// </summary>
		/// <value>The sub paths.</value>
		public ArrayList SubPaths
		{
			get
			{
				// Same rule as HasSubPaths, but it collects every qualifying target path,
				// including duplicates when two options share a path.
				subPahts = new ArrayList();
				foreach (Field f in fields)
				{
					PathNavigatorControl p = f as PathNavigatorControl;
					if (p != null)
					{
						foreach(PathNavigatorOption option in p.Options)
						{
							if (option.GoToPath != null && option.GoToPath.Sections.Count > 0)
							{
								subPahts.Add(option.GoToPath);
							}
						}
					}
				}
				return subPahts;
			}
		}

		/// <summary>
		/// Gets the field conditions on the section. Experimental API. Returns an empty collection
        /// if no conditions are found.
		/// </summary>
		/// <since>8.2</since>
		/// <value>The field conditions.</value>
        internal IEnumerable<ICondition> GetFieldConditions()
        {
            // Null-safe: a missing list yields an empty sequence instead of null.
            return conditionCollections?.Cast<ICondition>() ?? Enumerable.Empty<ICondition>();
        }

        /// <summary>
        /// Gets the field conditions.
        /// </summary>
        /// <since>5.0</since>
        /// <value>The field conditions.</value>
        [Obsolete("Use GetFieldConditions()")]
        public ConditionList FieldConditions => new ConditionList(conditionCollections);

        public IEnumerable<Field> Fields => fields;

        /// <summary>
		/// Gets or sets the name. The name must be without space is used for calculations etc.
		/// </summary>
		/// <value>The name.</value>
		/// <since>5.0</since>
		public string Name
		{
			// The explicit name wins, then the caption, both normalised by NamingUtil; with
			// neither, the literal "undefined" is used, e.g. for XML element names.
			get
			{
				if (!string.IsNullOrEmpty(name))
				{
					return NamingUtil.Instance.GetName(name);
				} else if(caption != null)
				{
					return NamingUtil.Instance.GetName(caption);
				}
				return "undefined";
			}
			set { name = value; }
		}

		/// <summary>
		/// Gets or sets the caption.
		/// </summary>
		/// <value>The caption.</value>
		[Localizable("Caption")]
		public string Caption
		{
			get {
				// A pending title caption in the hashtable is applied once on first read and then
				// removed from the bag.
				var atitlecaption = Hashtable["SectionTitleCaption"] as string;
				if(!string.IsNullOrEmpty(atitlecaption))
				{
                    // The name is derived from the old caption before it is overwritten, so Name
                    // keeps its earlier value after the caption changes.
                    if (string.IsNullOrEmpty(name))
					{
						// makes sure the .Name property works as expected, even after changing the Caption
						name = NamingUtil.Instance.GetName(caption);
					}

					caption = atitlecaption;
					Hashtable.Remove("SectionTitleCaption");
				}

				return caption;
			}
			set { caption = value; }
		}

		/// <summary>
		/// Gets or sets the parent path that contains this section (can be null).
		/// </summary>
		/// <value>The parent.</value>
		public Path Parent
		{
			get { return parent; }
            set { parent = value; }
		}

		/// <summary>
		/// An optional description or focus of what this page is about.
		/// </summary>
		[Localizable("Help.Focus")]
		public string HelpText
		{
			get { return helpText; }
			set { helpText = value; }
		}

		/// <summary>
		/// Gets or sets the tab page and summary page caption.
		/// </summary>
		/// <since>9.2</since>
		/// <value>The summary page caption.</value>
		[Localizable("Caption.SummaryPage", DefaultsToProperty = "Caption")]
		public string SummaryPageCaption
		{
			get
			{
				// Empty or unset values fall back to the current Caption, so the getter never
				// returns an empty string while a caption exists.
				return string.IsNullOrEmpty(_summaryPageCaption) ? Caption : _summaryPageCaption;
			}
			set { _summaryPageCaption = value; }
		}

        public ReadMoreControl ReadMoreControl
		{
			get
			{
			    // Created lazily and stored in the hashtable, so repeated reads return the same
			    // instance.
			    object readmorecontrol = Hashtable["ReadMoreControl"];
				if (readmorecontrol == null)
				{
					Hashtable["ReadMoreControl"] = new ReadMoreControl();
				}
				return (ReadMoreControl)Hashtable["ReadMoreControl"];
			}
			set { Hashtable["ReadMoreControl"] = value; }
		}

		/// <since>9.0.25</since>
		public virtual string ResourceKey
		{
			get
			{
				// Falls back to Name when no explicit key is set.
				if (string.IsNullOrEmpty(_resourceKey))
				{
					return Name;
				}
				return _resourceKey;
			}
			set
			{
				// Setting a key also fills an empty name, so Name follows the resource key in that
				// case.
				_resourceKey = value;
				if(string.IsNullOrEmpty(name))
					name = value;
			}
		}

		/// <since>10.0.67</since>
		public bool ForceNewPDFPage { get; set; }
		#endregion

		#region Constructors

		/// <summary>
		/// Chains to the two-argument constructor with the caption "New Section" and no parent,
		/// then creates fresh collections and a new Guid Id a second time.
		/// </summary>
		public Section() : this("New Section", null)
		{
		    fields = new FieldCollection();
            conditionCollections = new ArrayList();
            hashtable = new Hashtable();
            
		    Id = Guid.NewGuid().ToString();
		}
		/// <summary>
		/// The name argument is stored as the caption, not as the explicit name, so Name is derived
		/// from it until Name is set.
		/// </summary>
		public Section(string name, Path parent)
		{
			this.caption = name;
			this.parent = parent;

		    fields = new FieldCollection();
            conditionCollections = new ArrayList();
            hashtable = new Hashtable();

		    // A new random Id is stored in the hashtable for each instance; JsonDeserialize
		    // overwrites it when the JSON carries one.
		    Id = Guid.NewGuid().ToString();
		}

		#endregion

		#region Public Methods

		/// <summary>
		/// Checks the direct fields first, then asks each direct container field, which searches
		/// its own contents.
		/// </summary>
		public virtual bool ContainsField(Field field)
		{
			if (field == null) throw new ArgumentNullException("field");
			if (GetFields().Contains(field))
			{
				return true;
			}
			var fieldCont = FieldContainers;
			foreach(IFieldContainer fieldContainer in fieldCont)
			{
				if(fieldContainer.ContainsField(field))
				{
					return true;
				}
			}
			return false;
		}

        /// <summary>
        /// Inserts at a fixed position without reparenting the field, and puts an empty
        /// PropertyCollection under the field's Id in the section's bag.
        /// </summary>
        public void Insert(int index, Field field)
        {
            fields.Insert(index, field);
            hashtable[field.Id] = new PropertyCollection();
        }

        /// <summary>
        /// Duplicates are ignored, so a condition appears at most once.
        /// </summary>
        public void AddConditionCollection(ICondition cc)
		{
            if (!conditionCollections.Contains(cc))
                conditionCollections.Add(cc);
		}

        public bool RemoveConditionCollection(ICondition cc)
		{
			// Returns true only when the condition was present and has been removed.
			if (conditionCollections != null &&  conditionCollections.Contains(cc)) 
            {
				conditionCollections.Remove(cc);
                return true;
            } else
                return false;
		}

		public override string ToString()
		{
			// May return null when the section has no caption.
			return caption;
		}
		#endregion

		#region ISection Members
		// The older page interface that field constructors take: its members map onto this page.

		Hashtable ISection.Hashtable
		{
			// Values stored under the keys below default to false or 0 when absent or of another
			// type.
			get { return Hashtable; }
			set { Hashtable = value; }
		}

		FieldCollection ISection.Fields
		{
			get { return fields; }
			set { fields = value; }
		}

		ArrayList ISection.ConditionCollections
		{
			get { return conditionCollections; }
			set { conditionCollections = value; }
		}

		bool ISection.Visited
		{
			get { return Hashtable["Visited"] as bool? ?? false; }
			set { Hashtable["Visited"] = value; }
		}

		int ISection.LocationIndex
		{
			get { return Hashtable["LocationIndex"] as int? ?? 0; }
			set { Hashtable["LocationIndex"] = value; }
		}

		int ISection.Height
		{
			get { return Hashtable["Height"] as int? ?? 0; }
			set { Hashtable["Height"] = value; }
		}

		bool ISection.HasSelectedSubPath
		{
			get { return Hashtable["HasSelectedSubPath"] as bool? ?? false; }
			set { Hashtable["HasSelectedSubPath"] = value; }
		}

		XmlElement ISection.GetXMLData(XmlDocument xml)
		{
			// Wraps the document in a request with no model or container set.
			return GetXmlData(new GetXMLDataRequest { XmlDocument = xml });
		}

		XmlSchemaElement ISection.GetXSDefinition()
		{
			return GetXsdDefinition();
		}
		#endregion

		#region IValidationable Members

		/// <summary>
		/// The error for a section is stored as an "error" meta value on a special model field;
		/// SetError writes it, and this reads it back.
		/// </summary>
		public ValidateResult Validate(IValidateRequest request)
		{
		    string error = null;

		    var sectionErrorIdentificator = GetErrorIdentificator();


		    // With no error field in the model, or an empty message, the section is valid.
		    var sectionErrorField = request.Model.GetField(sectionErrorIdentificator);
		    if (sectionErrorField == null)
		        return ValidateResult.Valid;

		    error = sectionErrorField.GetMeta("error");

		    if (string.IsNullOrEmpty(error))
		        return ValidateResult.Valid;

		    // The result names only this page as the source; field and container are left null.
		    return new ValidateResult(false)
		           {
		               ErrorMessage = error,
		               Container = null,
		               Field = null,
		               Page = this
		           };
		}
		#endregion

		#region IPropertyLayerTarget Members

		public IPropertyLayerStorage GetPropertyLayerStorage()
		{
		    // A section that is not attached to a document has no storage, and property layer
		    // lookups then have nothing to consult.
		    if (ParentEDocument == null)
		        return null;
		    return ParentEDocument.PropertyLayerStorage;
		}
        #endregion

        #region Typed field handling
        /// <summary>
        /// Gets the fields of the given type. Experimental API. This does not work for all types (E.g. IInput, IInputCollection etc.)
        /// </summary>
        /// <typeparam name="T">The type of field to return</typeparam>
        /// <returns></returns>
        /// <since>8.0</since>
        public IList<T> GetFieldsOfType<T>(bool traversePaths) where T : class
        {
            // Collects into one list while recursing through containers and, if requested, into
            // navigator sub-paths.
            List<T> result = new List<T>();
            GetFieldsOfTypeHelper(this, result, traversePaths);
            return result;
        }

        /// <summary>
        /// Gets the fields of type helper.
        /// </summary>
        /// <param name="s">The container.</param>
        /// <typeparam name="T">
        /// 	<c>T</c>
        /// </typeparam>
        /// <returns></returns>
        private void GetFieldsOfTypeHelper<T>(IFieldContainer s, IList<T> fieldsResult, bool traversePaths) where T : class
        {
            foreach (Field field in s.GetFields())
            {
                // Matches by runtime type or interface through the as-cast, so subclasses of T are
                // included.
                T match = field as T;
                if (match != null)
                {
                    fieldsResult.Add(match);
                }

                // The below special cases has logic derived from what is needed by priroRo, and
                // is not by any means intended to be complete or generic for the T's given.

                if (field is MultipleChoiceControl)
                {
                    // Multiple choice with inputs (e.g. check boxes etc.)
                    GetFieldsOfTypeIterateField(field, fieldsResult);
                    // Paths are followed only for navigators that are also multiple choice
                    // controls, because this test sits inside the multiple choice branch.
                    if (traversePaths && field is PathNavigatorControl p)
                    {
                        foreach (PathNavigatorOption option in p.Options)
                            if (option.GoToPath != null)
                            {
                                GetFieldsOfTypeIteratePath(option.GoToPath, fieldsResult, true);
                            }
                    }
                }

                DataGrid dg = field as DataGrid;
                // Footer calculations are synthesised only when asked for IExecutable or
                // Calculation; other types never see them.
                if (dg != null && (typeof(T) == typeof(IExecutable) || typeof(T) == typeof(Calculation)))
                {
                    // Data grid with calculations in footer row
                    if (dg.FooterRow != null && dg.FooterRow.FooterColumns != null)
                    {
                        foreach (FooterColumn fc in dg.FooterRow.FooterColumns)
                        {
                            if (fc.Field != null && fc.RowColumn != null && fc.RowColumn.Field != null)
                            {
                                // Each footer column with a field and a row column field
                                // contributes one calculation.
                                var calc = fc.GetCalculation(null, null);
                                fieldsResult.Add(calc as T);
                            }
                        }
                    }
                }

                // Possible container, but containers are not automatically searched for T
                var container = field as IFieldContainer;
                // Containers are searched for further matches after the container itself has been
                // tested.
                if (container != null)
                {
                    GetFieldsOfTypeHelper(container, fieldsResult, traversePaths);
                }
                
            }
        }

        /// <summary>
        /// Gets the fields of type iterate path.
        /// </summary>
        /// <since>8.0</since>
        /// <param name="p">The given path.</param>
        /// <param name="fieldsResult"></param>
        /// <param name="traversePaths"></param>
        /// <returns></returns>
        private IList<T> GetFieldsOfTypeIteratePath<T>(Path p, IList<T> fieldsResult, bool traversePaths) where T : class
        {
            // Each section of the target path is searched with the same traversal flag, so
            // sub-paths of sub-paths are reached too.
            foreach (Section s in p.Sections)
            {
                GetFieldsOfTypeHelper(s, fieldsResult, traversePaths);
            }
            return fieldsResult;
        }

        /// <summary>
        /// Get fields of the interface helper.
        /// </summary>
        /// <since>8.0</since>
        /// <param name="f">The given field.</param>
        /// <param name="fieldsResult"></param>
        /// <returns></returns>
        private IList<T> GetFieldsOfTypeIterateField<T>(Field f, IList<T> fieldsResult) where T : class
        {
            var mcc = f as MultipleChoiceControl;
            if (mcc != null)
            {
                foreach (FieldOption o in mcc.Options)
                {
                    // Exact type equality is used here, so an option of a subclass of T is not
                    // added.
                    if (o.GetType() == typeof(T))
                    {
                        fieldsResult.Add(o as T);
                    }
                }
            }
            return fieldsResult;
        }


        /// <summary>
        /// Gets the fields of a the given interface.
        /// </summary>
        /// <param name="type">The type of the interface.</param>
        /// <returns></returns>
        /// <since>6.0</since>
        public void GetFieldsOfInterface(Type type, ArrayList fieldsResult, bool recursive, bool checkContainers)
        {
            // Appends to the caller's list, which allows results from several sections to be
            // gathered into one.
            GetFieldsOfInterfaceHelper(this, fieldsResult, type, recursive, checkContainers);
        }

        public ArrayList GetFieldsOfInterface(Type type, bool recursive, bool checkContainers)
        {
            // Same search as the overload above, but into a new list.
            ArrayList fieldsResult = new ArrayList();
            GetFieldsOfInterfaceHelper(this, fieldsResult, type, recursive, checkContainers);

            return fieldsResult;
        }

        /// <summary>
        /// Gets the fields of type helper.
        /// </summary>
        /// <param name="s">The container.</param>
        /// <param name="type">Type of</param>
        /// <returns></returns>
        /// <since>6.0</since>
        private void GetFieldsOfInterfaceHelper(IFieldContainer s, ArrayList fieldsResult, Type type, bool recursive, bool checkContainers)
        {
            foreach (Field field in s.GetFields())
            {
                bool ok = false;
                // A field matches only if the given type appears in its interface list, so passing
                // a class type never matches here.
                Type[] interfaces = field.GetType().GetInterfaces();
                foreach (Type type2 in interfaces)
                    if (type2 == type)
                    {
                        ok = true;
                        break;
                    }
                if (ok)
                {
                    fieldsResult.Add(field);
                }
                // Options are checked before containers and footer calculations, which decides the
                // order of results.
                if (field is MultipleChoiceControl)
                {
                    // Multiple choice with inputs

                    GetFieldsOfInterfaceIterateField(field, fieldsResult, type);
                    // The recursive flag controls sub-path traversal, while checkContainers
                    // controls container recursion.
                    if (recursive && field is PathNavigatorControl p)
                    {
                        foreach (PathNavigatorOption option in p.Options)
                        {
                            if (option.GoToPath != null)
                            {
                                GetFieldsOfInterfaceIteratePath(option.GoToPath, fieldsResult, type, recursive, checkContainers);
                            }
                        }
                    }
                }

                IFieldContainer container = field as IFieldContainer;
                // When checkContainers is false, fields nested in panels or grids are not
                // searched.
                if (container != null && checkContainers)
                {
                    GetFieldsOfInterfaceHelper(container, fieldsResult, type, recursive, checkContainers);
                }

                DataGrid dg = field as DataGrid;
                if (dg != null && (type == typeof(IExecutable) || type == typeof(Calculation)))
                {
                    // Data grid with calculations in footer row
                    if (dg.FooterRow != null && dg.FooterRow.FooterColumns != null)
                    {
                        foreach (FooterColumn fc in dg.FooterRow.FooterColumns)
                        {
                            if (fc.Field != null && fc.RowColumn != null && fc.RowColumn.Field != null)
                            {
                                var calc = fc.GetCalculation(null, null);
                                fieldsResult.Add(calc);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Gets the fields of type iterate path.
        /// </summary>
        /// <since>6.0</since>
        /// <param name="p">The given path.</param>
        /// <param name="type">
        /// 	<c>Type</c>
        /// </param>
        private void GetFieldsOfInterfaceIteratePath(Path p, ArrayList fieldsResult, Type type, bool recursive, bool checkContainers)
        {
            foreach (Section s in p.Sections)
            {
                GetFieldsOfInterfaceHelper(s, fieldsResult, type, recursive, checkContainers);
            }
        }

        /// <summary>
        /// Get fields of the interface helper.
        /// </summary>
        /// <since>6.0</since>
        /// <param name="f">The given field.</param>
        /// <param name="type">
        /// 	<c>Type</c>
        /// </param>
        /// <returns></returns>
        private void GetFieldsOfInterfaceIterateField(Field f, IList fieldsResult, Type type)
        {
            MultipleChoiceControl mcc = f as MultipleChoiceControl;
            if (mcc != null)
            {
                foreach (FieldOption o in mcc.Options)
                {
                    bool ok = false;
                    // The test is made on the control's interfaces, not the option's, so either
                    // every option of the control or none is added.
                    Type[] interfaces = mcc.GetType().GetInterfaces();
                    foreach (Type type2 in interfaces)
                        if (type2 == type)
                        {
                            ok = true;
                            break;
                        }
                    if (ok)
                    {
                        fieldsResult.Add(o);
                    }
                }
            }
        }


        /// <summary>
        /// Map from a field's InnerGuid to that field's property table, created inside the
        /// section's bag on first use.
        /// </summary>
        private Hashtable FieldPropertyHashtableHashtable
        {
            get
            {
                object fieldPropertyHashtableHashtable = hashtable["FieldPropertyHashtableHashtable"];
                if (fieldPropertyHashtableHashtable == null)
                {
                    hashtable["FieldPropertyHashtableHashtable"] = new Hashtable();
                }
                return (Hashtable)hashtable["FieldPropertyHashtableHashtable"];
            }
            set { hashtable["FieldPropertyHashtableHashtable"] = value; }
        }

	    /// <summary>
		/// Gets the document that the section belongs to.
		/// May be null if the section is not part of a belbeVex form.
		/// </summary>
		/// <value>The your document.</value>
		public priroRo ParentEDocument
		{
			get
			{
				// Resolved through the parent path; an unattached section yields null.
				if (Parent != null)
					return Parent.ParentEDocument;
				return null;
			}
		}

        internal Hashtable GetFieldPropertyHashtable(string fieldId, bool create)
        {
            Hashtable propertyHashtable = null;
            // With create false a missing entry yields null; with create true a new empty table is
            // stored and returned.
            Hashtable allFieldPropertyHashtableHashtable = (Hashtable)FieldPropertyHashtableHashtable[fieldId];
            if (allFieldPropertyHashtableHashtable == null)
            {
                if (create)
                {
                    propertyHashtable = new Hashtable();
                    FieldPropertyHashtableHashtable[fieldId] = propertyHashtable;
                }
            }
            else
            {
                propertyHashtable = allFieldPropertyHashtableHashtable;
            }
            return propertyHashtable;
        }

        internal void RemoveFieldPropertyHashtable(string fieldId)
        {
            // Looked up first so that no table is created just to remove it.
            if (GetFieldPropertyHashtable(fieldId, false) != null)
            {
                FieldPropertyHashtableHashtable.Remove(fieldId);
            }
        }

        internal void AddFieldPropertyHashtable(Field field)
        {
            if (field != null)
            {
                if (field.FieldPropertyHashtable != null)
                {
                    // Ownership moves into the section: the table is keyed by InnerGuid and the
                    // field's own reference is cleared.
                    FieldPropertyHashtableHashtable[field.InnerGuid] = field.FieldPropertyHashtable;
                    field.FieldPropertyHashtable = null;
                }
            }
        }

        internal object GetFieldPropertyValue(string fieldId, string propertyName)
        {
            // Returns null both when the field has no table and when the property is absent.
            object propertyValue = null;
            Hashtable propertyHashtable = GetFieldPropertyHashtable(fieldId, false);
            if (propertyHashtable != null)
            {
                propertyValue = propertyHashtable[propertyName];
            }
            return propertyValue;
        }

        internal void SetFieldPropertyValue(string fieldId, string propertyName, object propertyValue)
        {
            // Creates the field's table on demand, so a set never fails for an unknown field id.
            var propertyHashtable = GetFieldPropertyHashtable(fieldId, true);
            propertyHashtable[propertyName] = propertyValue;
        }

        internal void RemoveFieldPropertyValue(string fieldId, string propertyName)
        {
            var propertyHashtable = GetFieldPropertyHashtable(fieldId, false);
            // A missing table or property is ignored.
            if (propertyHashtable != null)
                propertyHashtable.Remove(propertyName);
        }

        /// <summary>
        /// Gets the fields. The order of the returned enumerable follows the order added to this
        /// section. For a sorted order, use <see cref="GetFieldsSorted"/>.
        /// </summary>
        public IEnumerable<Field> GetFields()
        {
            // Returns the live collection; adding or removing fields while enumerating it will
            // break the loop.
            return fields;
        }

        /// <summary>
        /// Gets the fields, sorted according to the intuitive visual order.
        /// </summary>
        /// <returns></returns>
        /// <since>6.0</since>
        public IEnumerable<Field> GetFieldsSorted()
	    {
            // The order comes from the collection's sort helper, not from insertion order.
            return fields.GetSortedEnumerable();
        }

        /// <summary>
        /// Gets a field.
        /// </summary>
        /// <param name="index">The index.</param>
        public Field GetField(int index)
        {
            // Index is into the direct fields in stored order; an out-of-range index throws.
            return fields[index];
        }
        #endregion

        /// <summary>
        /// Adds the field to the section. If the field is already placed on a section, it will be
        /// removed from that section.
        /// </summary>
        /// <param name="field">The field.</param>
        /// <exception cref="ArgumentNullException">field is null.</exception>
        public void AddField(Field field)
        {
            // A null field is rejected before any state changes.
            if (field == null)
            {
                throw new ArgumentNullException(nameof(field));
            }

            // Remove from existing section
            if (field.Parent != null)
            {
                // Detaching first lets the old section take back the field's property table, which
                // is then moved in below.
                field.Parent.RemoveField(field);
            }

            field.Parent = this;

            // Panel children are reparented to this section as well, so lookups through Parent
            // reach the page directly.
            if (field is Panel panel)
            {
                // Set panels child fields to this section
                foreach (var childField in panel.GetFields())
                    childField.Parent = this;
            }

            if (field.FieldPropertyHashtable != null)
            {
                AddFieldPropertyHashtable(field);
            }

            // Ensure the position of prefill integrations comes last, so that they are hidden last on the ui.
            if (field is IPrefillIntegration)
            {
                // Prefill integrations go after the last existing one. With fields [A, P, B], a
                // new prefill lands at index 2, giving [A, P, P2, B].
                fields.Insert(GetIndexOfLastPrefillIntegration(), field);
            }
            else
            {
                fields.Add(field);
            }
        }

        /// <summary>
        /// Scans backwards for the last prefill integration and returns the slot after it. With no
        /// prefill present it returns 0, so the first prefill is placed at the front.
        /// </summary>
        private int GetIndexOfLastPrefillIntegration()
        {
            if (fields.Count == 0)
                return 0;

            for (var i = fields.Count - 1; i >= 0; i--)
            {
                if (fields[i] is IPrefillIntegration)
                    return i + 1;
            }

            return 0;
        }
       
        /// <summary>
		/// Removes a field
		/// </summary>
		/// <param name="field">The field.</param>
		/// <returns>Always false.</returns>
		/// <since>8.0</since>
		public bool RemoveField(Field field)
		{
			// Fields not directly in this section are ignored; nested fields must be removed from
			// their container.
			if (fields.Contains(field))
			{
				// The section's copy of the field's property table goes back onto the field before
				// the entry is deleted, so a later AddField can move it again.
				field.FieldPropertyHashtable = GetFieldPropertyHashtable(field.InnerGuid, false);
				RemoveFieldPropertyHashtable(field.InnerGuid);
				// Unregisters the field from property layer storage so layer values no longer
				// target it.
				IPropertyLayerStorage s = field.GetPropertyLayerStorage();
				if (s != null)
					s.RemoveTarget(field);

			    // Removing a navigator also removes the sections of every path its options lead
			    // to.
			    if (field is PathNavigatorControl p)
			    {
			        foreach (var o in p.Options)
			        {
			            var pn = o as PathNavigatorOption;
			            if (pn != null && pn.GoToPath != null && pn.GoToPath.Sections != null)
			            {
			                foreach (Section sec in pn.GoToPath.Sections)
			                {
			                    pn.GoToPath.Sections.Remove(sec, true);
			                }
			            }
			        }
			    }

			    // Container children are removed from the container before the container itself
			    // leaves the page.
			    if (field is IFieldContainer f)
			    {
			        foreach (Field childfield in f.GetFields())
			        {
			            f.RemoveField(childfield);
			        }
			    }
			    fields.Remove(field);
				// The document's conditions drop references to the field; this needs the section
				// to be attached to a document.
				ParentEDocument.RemoveFieldFromConditions(field);
				field.Parent = null;
			}
			// The return value is false whether or not the field was removed.
			return false;
		}

        /// <summary>
        /// Appends a clone off all fields to this instance
        /// </summary>
        /// <since>
        /// 	2.1.0
        /// </since>
        public Section Clone()
        {
            // Copies captions and texts only. The clone gets its own new Id and is detached from
            // any path; conditions, hidden and enabled state and the hashtable contents are not
            // copied.
            Section clone = new Section
            {
                Caption = Caption,
                name = name,
                Parent = null,
                helpText = helpText,
                explanation = explanation,
            };

            foreach (Field field in fields)
            {
	            // Fields that cannot be cloned return null and are skipped; the others are added
	            // through AddField, which parents them to the clone.
	            Field cloneOfField = field.Clone();
	            if (cloneOfField != null)
		            clone.AddField(cloneOfField);
            }

            return clone;
        }

        #region XML Methods 

        /// <summary>
        /// Checks run in order: the IsHidden flag, then every document condition that outputs to
        /// this section, then the section's own visible conditions. The first failing check makes
        /// the result false.
        /// </summary>
        public virtual bool EvaluateVisible(ICoreModel model, IFieldIdentificator containerIdentificator = null, bool checkIsHiddenProperty = true,
            bool checkParentVisible = true)
        {
            {
                // Hidden sections are not evaluated to be visible
                if (checkIsHiddenProperty && IsHidden)
                    return false;

                // A section outside a document skips the document-level conditions.
                var conditions = (ParentEDocument != null) ? ParentEDocument.GetConditionsWhereObjectIsOutput(this) : null;
                if (conditions != null)
                {
                    foreach (var condition in conditions)
                    {
                        if (!condition.Evaluate(model, containerIdentificator))
                            return false;
                    }
                }

                // Without its own condition collection, a section that passes the checks above is
                // visible.
                if (SectionVisibleConditions == null)
                {
                    return true;
                }

                // Outside a section group the container context does not apply and is dropped.
                if (!IsSectionGroupContained())
                    containerIdentificator = null;
                else if (containerIdentificator != null)
                {
                    // A container id that is not one of the group's allowed rows is mapped to its
                    // section group row container before evaluating.
                    var allowedRows = ParentSectionGroup.GetGroupRows(model, null);
                    if (allowedRows != null && allowedRows.Contains(containerIdentificator.Id))
                    {
                    }
                    else
                    {
	                    containerIdentificator = model.GetSectionGroupRowContainer(containerIdentificator);
                    }
                }

                // Evaluated with the possibly adjusted container, so conditions inside a group row
                // see that row's values.
                return SectionVisibleConditions.Evaluate(model, containerIdentificator);
            }
        }

        /// <summary>
        /// Checks whether the given field is contained in the current page (or prior). This
        /// method is primarily to be used on render conditions to ensure the field is available.
        /// </summary>
        /// <param name="field">The field to check.</param>
        /// <returns><c>false</c> if the <paramref name="field"/> is contained on the current
        /// section or earlier section, <c>true</c> otherwise.</returns>
        public bool IsBeforeOrOnSameSection(Field field)
        {
            // If we contain the field, its OK.
            if (Fields.Contains(field))
                return false;

            // Is the field on a prior page? (and thus in the value store).
            var fieldsBeforeUs = Parent.ParentEDocument.GetFieldsBeforeAndOnSection(this);
            // The list comes from the document and includes fields on this section and the
            // sections before it; the check requires a parent path.
            if (fieldsBeforeUs.Contains(field))
                return false;

            // fail.
            return true;
        }

        /// <summary>
        /// GetXMLData this page in XML format.
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public virtual XmlElement GetXmlData(GetXMLDataRequest request)
        {
	        // The element is named by the section's Name, so the name must be a valid XML name.
	        XmlElement e = request.XmlDocument.CreateElement(Name);
	        
	        // An empty page still yields an empty element rather than null.
	        if (fields.Count == 0)
		        return e;


            foreach (Field field in fields)
            {
                // Fields that cannot write XML data are skipped.
                if (!(field is IXMLDataSerializable)) continue;

                // IsHidden is not checked here (false is passed), so hidden fields whose
                // conditions pass are still written.
                bool render = field.EvaluateVisible(request.Model, request.ContainerIdentificator, false, true);
                if (render)
                {
                    // Each field writes beneath this section's element.
                    request.CurrentElement = e;
                    // The container identificator is saved and restored because a field's
                    // serialization may change it, which would otherwise leak into the next field.
                    IFieldIdentificator x = request.ContainerIdentificator;
                    XmlElement xml = ((IXMLDataSerializable) field).GetXMLData(request);
                    request.ContainerIdentificator = x;
                    if (xml != null)
                        e.AppendChild(xml);
                }
            }
            return e;
        }

        /// <summary>
		/// GetXMLData all fields in this section to a given parentnode on a XML document.
		/// </summary>
		/// <param name="xml"></param>
		/// <param name="element"></param>
		/// <param name="model"></param>
		public void AppendChildFieldXmlElements(XmlDocument xml, XmlElement element, ICoreModel model)
		{
			// Unlike GetXmlData, this writes every serializable field with no visibility check and
			// asks for parent names to be included.
			GetXMLDataRequest request = new GetXMLDataRequest
			{
				XmlDocument = xml,
                IncludeParentName = true,
				Model = model
			};

			if (fields.Count == 0)
				return;

			foreach (Field field in fields)
			{
				IXMLDataSerializable serializable = field as IXMLDataSerializable;
				if (serializable == null)
					continue;

                XmlElement fieldElement = serializable.GetXMLData(request);
                if (fieldElement != null)
                    element.AppendChild(fieldElement);
            }
		}

        public XmlSchemaElement GetXsdDefinition()
        {
            // The element carries the section's Name; a complex type is added only when the page
            // has fields.
            XmlSchemaElement result = new XmlSchemaElement
            {
                Name = Name
            };
            if (fields.Count > 0)
            {
                XmlSchemaComplexType complexType = new XmlSchemaComplexType();
                result.SchemaType = complexType;
                XmlSchemaSequence sequence = new XmlSchemaSequence();
                complexType.Particle = sequence;
                
                foreach (Field field in fields)
                {
                    // Only input fields contribute schema elements.
                    InputField inputField = field as InputField;
                    if (inputField == null)
                        continue;

                    // A panel marked to be excluded from XML is flattened: its input children
                    // appear directly in the section's sequence.
                    if (inputField is Panel panel && panel.ExcludePanelElementFromXML)
                    {
                        foreach(Field f in panel.GetFields())
                        {
                            if (f == null)
                                continue;

                            IInput tmp = f as IInput;
                            if (tmp == null)
                                continue;
                            
                            XmlSchemaElement element = tmp.GetXSDefinition();
                            if (element != null)
                            {
                                sequence.Items.Add(element);
                                // Annotations are added after the element is placed in the
                                // sequence.
                                AddAnnotations(element, f);
                            }
                        }

                    } else
                    {
                        XmlSchemaElement element = inputField.GetXSDefinition();
                        if (element != null)
                        {
                            sequence.Items.Add(element);
                            AddAnnotations(element, inputField);
                        }
                    }

                }

            }

            return result;
        }

    	/// <summary>
    	/// Builds appinfo annotation markup from properties marked with XsdAnnotationAttribute of
    	/// type AppInfo. Each element is named after its property.
    	/// </summary>
    	private void AddAnnotations(XmlSchemaElement fieldElement, Field tmpField)
    	{
    		var fieldAnnotationElements = new List<XmlElement>();
    		// Add any macro- and block-specific annotations (defined as properties on the field class)
			PropertyInfo[] propertyInfos = tmpField.GetType().GetProperties();
			foreach (PropertyInfo propertyInfo in propertyInfos)
			{
				// Only the first matching attribute on each property is used.
				var annotationAttribs = propertyInfo.GetCustomAttributes(typeof(XsdAnnotationAttribute), true);
				if (annotationAttribs.Length == 0)
				{
					continue;
				}

				XsdAnnotationAttribute annotationAttribute = annotationAttribs[0] as XsdAnnotationAttribute;
				if (annotationAttribute != null && annotationAttribute.Type == XsdAnnotationAttribute.AnnotationType.AppInfo)
				{
					XmlDocument doc = new XmlDocument();
					// Each annotation element is created under a fixed prefix and namespace in a
					// throwaway document.
					XmlElement annotationElement = doc.CreateElement("priroro", propertyInfo.Name, "http://www.forms.example");

					
					var propertyType = propertyInfo.PropertyType;
					// Empty strings are skipped, so no empty annotation element is written.
					if (propertyType == typeof(string))
					{
						annotationElement.InnerText = (propertyInfo.GetValue(tmpField, null) as string) ?? string.Empty;
						if (string.IsNullOrEmpty(annotationElement.InnerText))
						{
							continue;
						}
					}
					else if (propertyType == typeof(bool))
					{
						// False booleans are skipped; true is written as the invariant text
						// "True".
						var value = (bool) propertyInfo.GetValue(tmpField, null);
						if (!value)
						{
							continue;
						}

						annotationElement.InnerText = true.ToString(CultureInfo.InvariantCulture);
					}
					else
					{
						// Any other annotated property type aborts schema generation.
						throw new InvalidOperationException("unsupported property type");
					}

					fieldAnnotationElements.Add(annotationElement);

				}

			}

			// Annotations must go first in XmlSchema
			XmlSchemaAppInfo xmlSchemaAnnotation;
			// An annotation with an appinfo item is always ensured, even when no markup is added.
			if (fieldElement.Annotation == null)
			{
				fieldElement.Annotation = new XmlSchemaAnnotation();
				xmlSchemaAnnotation = new XmlSchemaAppInfo();
				fieldElement.Annotation.Items.Add(xmlSchemaAnnotation);
			} else
			{
				// An existing annotation is assumed to hold an appinfo as its first item; any
				// other first item throws InvalidCastException.
				xmlSchemaAnnotation = (XmlSchemaAppInfo)fieldElement.Annotation.Items[0];
			}

			if (fieldAnnotationElements.Count > 0)
			{
				// Replaces any markup already present in the appinfo rather than appending to it.
				xmlSchemaAnnotation.Markup = fieldAnnotationElements.ToArray();
			}
		}

        /// <summary>
        /// Appends input field schema elements to a caller's sequence, without panel flattening or
        /// annotations.
        /// </summary>
        public void AppendChildFieldXmlElements(XmlSchemaSequence sequence)
        {
            if (fields.Count > 0)
            {
                foreach (Field field in fields)
                {
                    InputField inputField = field as InputField;
                    if (inputField == null)
                        continue;
                    
                    XmlSchemaElement element = inputField.GetXSDefinition();
                    if (element != null) sequence.Items.Add(element);
                }
            }
        }

        public virtual Field GetFieldWithId(string id)
        {
            // Search order per field: the field itself, then a recursive container search, then
            // data grid row and footer columns, then panel children. The first hit wins.
            foreach (Field field in Fields)
            {
                if (field.Id == id)
                    return field;

                IFieldContainer fieldContainer = field as IFieldContainer;
                if (fieldContainer != null)
                {
                    var nestedFieldIsLocatedInContainer = GetFieldWithIdFromFieldContainer(fieldContainer, id);
                    if (nestedFieldIsLocatedInContainer != null)
                        return nestedFieldIsLocatedInContainer;
                }
	            
                //pga linemerge,poll,datagrid har felter i andre lister vi itererer
                if (field is DataGrid d && d.RowTemplate != null && d.RowTemplate.RowColumns != null)
                {
	                // Row template column fields are checked before footer fields.
	                foreach (RowColumn rowColumn in d.RowTemplate.RowColumns)
	                {
		                if (rowColumn.Field != null && rowColumn.Field.Id == id)
			                return rowColumn.Field;
	                }

	                FooterRow footerRow = d.FooterRow;
	                if (footerRow != null && footerRow.FooterColumns != null && footerRow.FooterColumns.Count > 0)
	                {
		                foreach (FooterColumn footerColumn in footerRow.FooterColumns)
		                {
			                if (footerColumn == null)
				                continue;
			                if (footerColumn.Field == null)
				                continue;
			                if (footerColumn.Field.Id == id)
				                return footerColumn.Field;
		                }
	                }
                }

                if (field is Panel p)
                {
                	foreach (Field pfield in p.GetFields())
                	{
                		if (pfield.Id == id)
			                return pfield;
                	}
                }
            }

            return null;
        }

        /// <summary>
        /// Gets the field with the given Id from a field container
        /// </summary>
        /// <param name="fieldContainer">The field container.</param>
        /// <param name="id">The id.</param>
        /// <returns></returns>
	    private Field GetFieldWithIdFromFieldContainer(IFieldContainer fieldContainer, string id)
	    {
            DataGrid dataGrid = fieldContainer as DataGrid;
            if (dataGrid != null)
            {
                // Footer column fields are checked before the container's regular fields.
                if (dataGrid.FooterRow != null && dataGrid.FooterRow.FooterColumns != null && dataGrid.FooterRow.FooterColumns.Count != 0)
                {
                    foreach (FooterColumn fc in dataGrid.FooterRow.FooterColumns)
                    {
                        if (fc.Field != null && fc.Field.Id == id)
                            return fc.Field;
                    }
                }
            }
            var fields = fieldContainer.GetFields();
            // A container reporting no fields ends this branch with null.
            if (fields == null) return null;
            foreach (Field field in fields)
            {
                if (field.Id == id)
                    return field;

                IFieldContainer childfieldContainer = field as IFieldContainer;
                if (childfieldContainer != null)
                {
                    var nestedFieldIsLocatedInContainer = GetFieldWithIdFromFieldContainer(childfieldContainer, id);
                    if (nestedFieldIsLocatedInContainer != null)
                        return nestedFieldIsLocatedInContainer;
                }
            }
            return null;
        }


        protected internal void SetError(PrefillIntegrationContext context, string message)
	    {
            // Marks the section as failed for Validate: creates or updates the special error
            // field, then stores the message as its "error" meta.
            FieldIdentificator errorIdentificator = GetErrorIdentificator();

	        var existingErrorField = context.Model.GetField(errorIdentificator);

            // A new error field is created with the value "error"; an existing one only has its
            // value reset.
            if (existingErrorField == null)
                context.Model.SetField(new eDocument.Core.Model.Field(errorIdentificator, "error", true, false));
            else
                existingErrorField.Value = "error";

	        context.Model.SetMeta(errorIdentificator, "error", message);
        }

        internal FieldIdentificator GetErrorIdentificator()
        {
            // Derived from the section Id, e.g. Id "abc" gives "__section_abcerror", so each
            // section has its own error slot.
            FieldIdentificator errorIdentificator = new FieldIdentificator("__section_"  + Id + "error");
            return errorIdentificator;
        }

        internal static Section JsonDeserialize(JObject sectionJson, JsonDeserializeContext jsonDeserializeContext)
        {
            // Starts from a new section with a fresh Id, which is replaced only when the JSON has
            // an id.
            Section result = new Section();
            priroRo.JsonRead<string>(JsonProperty_Id, value => result.Id = value, sectionJson);
            result.Caption = sectionJson[JsonProperty_Caption]?.Value<string>();
            result.Name = sectionJson[JsonProperty_Name]?.Value<string>();
            result.Explanation = sectionJson[JsonProperty_HelpClick]?.Value<string>();
            result.HelpText = sectionJson[JsonProperty_HelpFocus]?.Value<string>();
            // The JSON id doubles as the resource key; Name is set just before, so the setter
            // fills the name only when the JSON had none.
            result.ResourceKey = sectionJson[JsonProperty_Id]?.Value<string>();
            // A missing isHidden means visible.
            result.IsHidden = sectionJson[JsonProperty_IsHidden]?.Value<bool>() ?? false;
            // Enabled unless the disabled flag is present and true.
            result.Enabled = sectionJson[JsonProperty_Disabled] == null || !sectionJson[JsonProperty_Disabled].Value<bool>();
            result.SummaryPageCaption = sectionJson[JsonProperty_CaptionSummaryPage]?.Value<string>();

            var jsonFields = sectionJson[JsonProperty_Fields]?.AsJEnumerable();
            // Fields are added to the section before they deserialize themselves, so each field
            // already has its parent during its own deserialization.
            JsonDeserializeFields(jsonFields, (field) => result.AddField(field), jsonDeserializeContext);

            return result;
        }

        /// <summary>
        /// Creates, adds and deserializes the given fields. Each created field is handed to the
        /// callback delegate before it is deserialized.
        /// </summary>
        /// <param name="jsonFields">The fields to add to a given section.</param>
        /// <param name="addField">A delegate to add fields to a given section.</param>
        /// <param name="jsonDeserializeContext">The deserialization content.</param>
        /// <since>9.2.117</since>
        internal static void JsonDeserializeFields(IJEnumerable<JToken> jsonFields, Action<Field> addField, JsonDeserializeContext jsonDeserializeContext)
        {
            // Absent field arrays leave the target untouched.
            if (jsonFields == null)
                return;

            foreach (JToken jsonField in jsonFields)
            {
                JObject jsonFieldAsObject = jsonField as JObject;
                if (jsonFieldAsObject == null)
                {
                    // A bare string token is treated as a field whose id and caption are both that
                    // string.
                    string stringField = (string)jsonField;
                    jsonFieldAsObject = new JObject(new JProperty("id", stringField), new JProperty("caption", stringField));
                }

                Field field = Field.CreateFieldFromJsonField(jsonFieldAsObject, jsonDeserializeContext);
                addField(field);
                field.JsonDeserialize(jsonFieldAsObject, jsonDeserializeContext);
                // Each field is registered with the context after it has been deserialized.
                jsonDeserializeContext.AddField(field);
            }
        }

        public virtual JObject JsonSerialize(JsonSerializeContext context)
        {
            JObject result = new JObject();

            priroRo.JsonAddIfNotNullOrEmpty(JsonProperty_Caption, () => Caption, result);
            priroRo.JsonAddIfNotNullOrEmpty(JsonProperty_Id, () => Id, result);
            priroRo.JsonAddIfNotNullOrEmpty(JsonProperty_Name, () => Name, result);

            // Binary sources with resources keep their converted resource key; all other cases
            // write the Id as the key.
            if (context.SourceFileType == SourceFileType.Binary && context.HasResources)
                priroRo.JsonAddIfNotNullOrEmpty(JsonProperty_ResourceKey, () => Field.ConvertResourceKeyPart(ResourceKey), result);
            else
                priroRo.JsonAddIfNotNullOrEmpty(JsonProperty_ResourceKey, () => Id, result);

            priroRo.JsonAddIfNotNullOrEmpty(JsonProperty_HelpFocus, () => HelpText, result);
            priroRo.JsonAddIfNotNullOrEmpty(JsonProperty_HelpClick, () => Explanation, result);
            // The summary page caption is written only when it differs from Caption, since the
            // reader falls back to Caption anyway.
            if (SummaryPageCaption != Caption)
                priroRo.JsonAddIfNotNullOrEmpty(JsonProperty_CaptionSummaryPage, () => SummaryPageCaption, result);

            priroRo.JsonAddIfTrue(JsonProperty_IsHidden, () => IsHidden, result);
            // Only a disabled section writes the flag, mirroring the reader's default of enabled.
            priroRo.JsonAddIfTrue(JsonProperty_Disabled, () => !Enabled, result);

            JsonSerializeFields(Fields, context, result);
            // Field-level condition collections are not written here; they are queued on the
            // context with this section as their parent.
            var condCollections = GetFieldConditions();
            if (condCollections != null)
            {
                foreach (var condition in condCollections)
                {
                    ConditionCollection cc = condition as ConditionCollection;
                    if (cc != null)
                        context.Conditions.Add(new JsonSerializeContext.ConditionInfo() { Condition = cc, Type = "field", ParentSection = this});
                }
            }

            // The section's own visibility rule is queued only when it has condition inputs.
            if (SectionVisibleConditions != null && SectionVisibleConditions.HasConditionInputs())
            {
                // Set updatedTargets (of condition) to this temporary page
                if (SectionVisibleConditions.TempPage == null)
                    SectionVisibleConditions.TempPage = new List<Section>();
                // The section is recorded on the condition's temporary page list each time it is
                // serialized.
                SectionVisibleConditions.TempPage.Add(this);
                context.Conditions.Add(new JsonSerializeContext.ConditionInfo() { Condition = SectionVisibleConditions, Type = "section", ParentSection = this });
            }

            return result;
        }

        internal static void JsonSerializeFields(IEnumerable<Field> fields, JsonSerializeContext context, JObject sectionJson, bool isGrid = false)
        {
            if (fields == null)
                return;
            // Materialised once so it can be sorted and counted.
            var fieldList = fields.ToList();
            if (fieldList.Count != 0)
            {
                // Unless disabled, fields are ordered top to bottom, then left to right, before
                // layout is computed.
                if (!context.NoSort) 
                    fieldList = fieldList.OrderBy(f => f.YPos).ThenBy(f => f.XPos).ToList();
                int lastUsedYPos = fieldList.First().YPos;
                string lastHorizontalGroupId = null;
                JArray jsonFieldsList = new JArray();
                sectionJson.Add(JsonProperty_Fields, jsonFieldsList);
                // Row widths are measured in 12 columns for a page and 100 for a grid.
                float maxLineWidth = isGrid ? 100 : 12;
                float totalLineWidth = 0;
                bool isFirst = true;
                
                foreach (Field field in fieldList)
                {
                    Calculation c = field as Calculation;
                    ValueTransferer vt = field as ValueTransferer;
                    IExecutable executable = field as IExecutable;

                    bool isPostalCodeBoxCityLookup = field is PostalCodeBoxCityLookup;

                    CompareValidator validator = field as CompareValidator;

                    // Calculations, prefills, designer-mode validators and other executables go to
                    // the context lists and are not written as field JSON.
                    if (c != null)
                    {
                        if (!c.IsExecutableDisabled)
                            context.Calculations.Add(c);
                    }
                    else if (vt != null)
                    {
                        if (!vt.IsExecutableDisabled)
                            context.Prefills.Add(vt);
                    }
                    else if (validator != null && context.SerializationMode == JsonSerializeContext.Mode.Designer)
                    {
                        context.Validations.Add(validator);
                    }
                    else if (executable != null && !isPostalCodeBoxCityLookup)
                    {
                        if (!executable.IsExecutableDisabled)
                            context.Prefills.Add(executable);
                    }
                    else
                    {
                        // In viewer mode a postal code city lookup is both queued as a prefill and
                        // written as a field.
                        if (context.SerializationMode == JsonSerializeContext.Mode.Viewer && isPostalCodeBoxCityLookup)
                        {
                            // Add the field to the prefills dictionary, because of bug where field was not correctly serialized in view mode, even though it was in designer mode (3.3 version)
                            if (!executable.IsExecutableDisabled)
                                context.Prefills.Add(executable);
                        }

                        // A field that serializes to null is left out of the list.
                        JObject jsonField = field.JsonSerialize(context);
                        if (jsonField == null)
                            continue;


                        bool isVisible = !field.IsHidden;

                        if (context.SerializationMode == JsonSerializeContext.Mode.Viewer)
                        {
                            bool isPanel = field is Panel;
                            bool isDatagrid = field is DataGrid;

                            // True when the horizontal group id differs from the previous field's.
                            bool sameHorizGroup = lastHorizontalGroupId != field.HorizontalGroupId;

                            bool isLine = false;

                            // For forms read from JSON, a field without a horizontal group id
                            // starts a new line.
                            if (context.Form.DeserializedFrom == "json")
                            {
                                // Start controlling line positions personally ONLY by HorizontalGroupId
                                bool isBlank = string.IsNullOrWhiteSpace(field.HorizontalGroupId);
                                if (isBlank)
                                    isLine = true;
                            }
                            else
                            {
                                // Otherwise a vertical gap decides. With the last line at 100, a
                                // field at 125 starts a new line, while one at 110 stays on it.
                                isLine = field.YPos >= (lastUsedYPos + 20); // If there are much above the next field, it must be placed on a new line
                            }

                            // Grids, panels and hidden fields never force a new line.
                            bool needNewLine = !isGrid && !isPanel && (isLine || sameHorizGroup) && isVisible;

                            lastHorizontalGroupId = field.HorizontalGroupId;


                            // Before opening a new line, any unused width is padded with an offset
                            // entry. On a 12-column page with 8 used, an offset of width 4 is
                            // added.
                            if (needNewLine && !isFirst)
                            {
                                lastUsedYPos = field.YPos;
                                if (totalLineWidth < maxLineWidth)
                                {
                                    jsonFieldsList.Add(new JObject(new JProperty("uiType", "offset"), new JProperty("width", (int)maxLineWidth - (int)totalLineWidth)));
                                }

                                totalLineWidth = 0;
                            }
                            else if (!isVisible)
                            {
                                // A hidden field moves the reference position below itself so that
                                // the next visible field is not pulled onto its line.
                                lastUsedYPos = field.YPos + 20;
                            }
                            else if (isPanel || isDatagrid)
                            {
                                // We need to jump to new line after panel or datagrid   
                                totalLineWidth = 12;
                            }
                        }

                        IWidth widthable = field as IWidth;
                        if (widthable != null && isVisible)
                        {
                            float? width;
                            // The width is converted to layout columns with a base of 160.
                            width = field.GetJsonWidth(widthable.Width, 160);
                            if (width == null)
                            {
                                // Without a usable width, choice controls take a whole row and
                                // other fields take none.
                                if (field is IChoiceControl)
                                    width = maxLineWidth;
                                else
                                    width = 0;
                            }

                            totalLineWidth += width.Value;

                        } else if(field is Label)
                        {
                            // A label fills the rest of the row.
                            totalLineWidth = maxLineWidth;
                        }

                        jsonFieldsList.Add(jsonField);
                    }

                    // Set for every field, including routed executables, so only the first field
                    // in the sorted list skips the new-line padding.
                    isFirst = false;
                    
                }
                
                // A grid row is closed with trailing padding. With 60 of 100 used, an offset of
                // width 40 is added.
                if(isGrid && context.SerializationMode == JsonSerializeContext.Mode.Viewer)
                {
                    if (totalLineWidth < maxLineWidth)
                    {
                        int n = (int) (maxLineWidth - totalLineWidth);
                        jsonFieldsList.Add(new JObject(new JProperty("uiType", "offset"), new JProperty("width", n)));
                    }
                }

            }

            // Designer output always carries a fields array, even for an empty page.
            if (context.SerializationMode == JsonSerializeContext.Mode.Designer && fieldList.Count == 0)
            {
                JArray jsonFieldsList = new JArray();
                sectionJson.Add(JsonProperty_Fields, jsonFieldsList);
            }
        }

        public IEnumerable<object> GetObjects()
	    {
	        return GetFields();
	    }

        /// <summary>
		/// Gets a field with the specified name
		/// </summary>
		/// <param name="fieldName">The field name.</param>
		/// <returns>The field if field exists otherwise null</returns>
		public virtual Field GetFieldWithName(string fieldName)
		{
			// Looks up a direct field by name through the collection's name indexer first.
			INameable nameable = fields[fieldName];
			Field field = nameable as Field;
			if (field != null)
			{
				return field;
			}

            // Falls back to a recursive search of containers, in field order.
            foreach (Field f in GetFields())
            {
                IFieldContainer fieldContainer = f as IFieldContainer;
                if (fieldContainer != null)
                {
                    var nestedField = GetFieldWithNameFromFieldContainer(fieldContainer, fieldName);
                    if (nestedField != null)
                        return nestedField;
                }

            }

            return null;
		}

        private static Field GetFieldWithNameFromFieldContainer(IFieldContainer fieldContainer, string fieldName)
		{
			var fields = fieldContainer.GetFields();
			if (fields == null) return null;
			foreach (Field field in fields)
			{
			    // Nested matches require the field to be nameable with exactly this name.
			    if (field is INameable nameable && nameable.Name == fieldName)
			        return field;

			    if (field is IFieldContainer childfieldContainer)
			    {
			        var nestedField = GetFieldWithNameFromFieldContainer(childfieldContainer, fieldName);
			        if (nestedField != null)
			            return nestedField;
			    }
			}
			return null;
		}

		/// <summary>
		/// Delete all values on all fields. This sets nearly all value to null (empty).
		/// </summary>
		public void ClearValue(ICoreModel model, IFieldIdentificator container)
		{
			// An empty page returns without touching the model.
			if (Fields == null || fields.Count <= 0) return;
			foreach(Field f in Fields)
			{
				// Changed so that the method is called to the model, so that nested sections are still cleared,
				// even for inherited model etc.
				f.ClearValue(model, container, false);
			}
		}

        public bool IsSectionGroupContained()
        {
            // Membership is set externally through ParentSectionGroup; EvaluateVisible uses it to
            // choose the container context.
            return ParentSectionGroup != null;
        }

	    public SectionGroup ParentSectionGroup { get; set; }

	    public void SortFields()
        {
            // Reorders the stored list in place, which changes GetFields order and field indexes.
            FieldCollection.SortHelper(fields);
        }

        public void RemoveAllFields()
        {
            // Clears the list only. Parents, property tables and conditions of the removed fields
            // are left as they were, unlike RemoveField.
            fields.Clear();
        }

        public int IndexOf(Field field)
        {
            // Index is among the direct fields only; fields nested in containers are not found.
            return fields.IndexOf(field);
        }
        #endregion
    }
}
