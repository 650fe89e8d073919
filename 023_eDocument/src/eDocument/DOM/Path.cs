/*
 * Models one node in a tree of paths through a document: each path keeps an ordered list of
 * sections, a link to its parent path and the navigator option on that parent that leads to it.
 * Its owning document is kept in a lazily created Hashtable instead of a field. Selection is
 * decided by walking up the parent chain and asking each parent's navigator control whether the
 * linking option is chosen. Removing a section moves that section's field conditions to another
 * section that still takes part in them. JSON output is built section by section and is also
 * recorded in the serialize context.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using eDocument.Controls;
using eDocument.Core;
using eDocument.Core.Model;
using Newtonsoft.Json.Linq;
using Field = eDocument.Controls.Field;

namespace eDocument.DOM
{
	[Serializable()]
    public partial class Path : IPath, ISectionContainer, IeDocumentCoreObject, ICaptionable
	{
		private Path parent			             = null;
		private PathNavigatorOption parentOption = null;
		private string name		                 = null;
                private SectionCollection sections;

    	[System.Xml.Serialization.XmlIgnore] 
		private System.Collections.Hashtable hashtable;

	    /// <summary>
	    /// Stored under the key "ParentEDocument", and the table is created on first get or set, so
	    /// reading before any set returns null.
	    /// </summary>
	    public priroRo ParentEDocument
	    {
            get
            {
                if (hashtable == null)
                    hashtable = new System.Collections.Hashtable();
	    
                object ret = hashtable["ParentEDocument"];

                if (ret != null)
                    return (priroRo)ret;
                else
                    return null;
            }

            set
            {
                if (hashtable == null)
                    hashtable = new System.Collections.Hashtable();

                hashtable["ParentEDocument"] = value;
            }
        }

		private PathLocation pathLocation;
		public PathLocation PathLocation
		{
		    get
		    {
		        // PathIndex is recomputed on every read from this path's position in the owner's
		        // PathList. Without an owner the stored value stays as it is, -1 from
		        // PathLocation's constructor.
		        if (ParentEDocument != null)
		        {
		            pathLocation.PathIndex = ParentEDocument.PathList.IndexOf(this);
		        }
		        return pathLocation;
		    }
		}

		private int locationIndex;
		public int LocationIndex
		{
			get { return locationIndex; }
			set { locationIndex = value; }
		}

        public SectionCollection Sections
        {
            get { return sections; }
            set { sections = value; }
        }

		private string caption;
		public string Caption
		{
			get { return caption; }
			set { caption = value; }
		}

		public string Name
		{
			// Any non-null name, the empty string included, goes through NamingUtil.GetName, and
			// only null yields "undefined". The setter stores the raw value.
			get 
			{
				if(!string.IsNullOrEmpty(name))
				{
					return Core.Util.NamingUtil.Instance.GetName(name);
				}else if(name != null)
				{
					return Core.Util.NamingUtil.Instance.GetName(name);
				}
				else
				{
					return "undefined";
				}
			}
			set { name = value; }
		}

		public Path Parent
		{
			get { return parent; }
			set { parent = value; }
		}

		public PathNavigatorOption ParentOption
		{
			get { return parentOption; }
			set { parentOption = value; }
		}

		public Section FirstPage
		{
			get { return (Sections != null && Sections.Count>0)?Sections[0]:null;}
		}

        /// <summary>
        /// Returns a snapshot array, or null when Sections is null.
        /// </summary>
        IEnumerable<Section> ISectionContainer.Sections { get { return Sections?.ToArray(); } }

		public Path() : this("New Path", null)
		{			
		}

		public Path(string name, Path parent)
		{
			this.name		 = name;
            Sections         = new SectionCollection();
		    Parent           = parent;
		    // A child takes its parent's document. A root path starts with none until it is set.
		    ParentEDocument  = parent?.ParentEDocument;
			pathLocation = new PathLocation();
		}

		public void AddSection(Section section)
		{
            Sections.Add(section);
			// The back-reference lets the section reach this path.
			section.Parent = this;
		}

		public void RemoveSection(Section section, bool removeFields=true)
		{
            // Null input or a missing collection is ignored silently. removeFields is passed on to
            // the collection's Remove.
            if(section == null) return;

            if(Sections == null) return;

            Sections.Remove(section, removeFields);

            var conditions = section.GetFieldConditions();

            foreach (var condition in conditions)
            {
                //  Handle conditions on other sections.
                var input = condition.ConditionInputs.FirstOrDefault(conditionInput => conditionInput.ConditionField?.Parent != null && conditionInput.ConditionField?.Parent != section);
                if (input != null)
                {
                    input.ConditionField.Parent.AddConditionCollection(condition);
                    continue;
                }

                var field = condition.ConditionOutputs.FirstOrDefault(
                        conditionOutput => conditionOutput is Field f && f.Parent != null && f.Parent != section) as Field;
                if (field != null)
                {
                    field.Parent.AddConditionCollection(condition);
                    continue;
                }
            }
		}

		public bool IsSelected(Core.Model.ICoreModel model, bool deep = true)
		{
			// With deep false, only this path's own link is checked. A root is true. Otherwise the
			// result is false unless ParentOption.ParentField is a PathNavigatorControl that
			// reports ParentOption as selected. ParentOption must be set whenever Parent is.
			if(!deep)
			{
				bool ret = false;

				if(parent == null)
				{
					ret = true;
				}
				else
				{
                    PathNavigatorControl parentField = ParentOption.ParentField as PathNavigatorControl;
                    if (parentField != null)
                    {
                        ret = parentField.IsSelected(ParentOption, model);
                    }
				}

				return ret;
			}
			else
			{
				return IsSelected(this, model);
			}
		}

		/// <summary>
		/// For C under B under root A, this checks C's link, then B's, and stops at A with true.
		/// The first unselected link makes the result false.
		/// </summary>
		private bool IsSelected(Path path, Core.Model.ICoreModel model)
		{
			if(path.parent == null)
			{
				return true;
			}

			bool sel = path.IsSelected(model, false);
			if(!sel)
				return false;
			else
				return IsSelected(path.Parent, model);
		}
		
		public override string ToString()
		{
			// Uses the raw name field. Root "A" with child "B" gives "\A\B".
			if(Parent != null)
				return Parent.ToString() + "\\" + name;
			else
				return "\\" + name;
		}

		public string ToString(string separator)
		{
			// No leading separator here. With "/" the same chain gives "A/B".
			if(Parent != null)
				return Parent.ToString(separator)+separator + name;
			else
				return name;
		}

        public JArray JsonSerialize(JsonSerializeContext context)
        {
            JArray ret = new JArray();

            if (Sections == null || Sections.Count == 0) return ret;

            foreach (DOM.Section section in Sections)
            {
                JObject sc = section.JsonSerialize(context);
                // Later steps can look up a section's JSON by the section itself. An existing
                // entry for that section is overwritten.
                context.JsonSections[section] = sc;           // Store in dictionary.
                ret.Add(sc);
            }

            return ret;
        }
	}
}
