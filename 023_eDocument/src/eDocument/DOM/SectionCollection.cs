/*
 * SectionCollection is a typed collection of Section objects built on CollectionBase, with generic
 * enumeration and a name lookup that also reaches into section groups. By default, removing a
 * section also detaches its fields and its property-layer registration. SectionArrayList is a
 * typed wrapper over ArrayList that is marked obsolete.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using eDocument.Controls;
using eDocument.Core.Model;
using eDocument.Core.PropertyLayer;
using Field = eDocument.Controls.Field;
// ReSharper disable CheckNamespace

namespace eDocument.DOM
{
    [Serializable()]
    public class SectionCollection : CollectionBase, IEnumerable<Section>
    {
        public int Add(Section item)
        {
            return List.Add(item);
        }
        public void Insert(int index, Section item)
        {
            List.Insert(index, item);
        }
        /// <summary>
        /// With removeFields true, the section's fields are removed from it and the section is
        /// dropped from its property-layer storage before it leaves the list; with false, only the
        /// list entry is removed.
        /// </summary>
        public void Remove(Section section, bool removeFields = true)
        {
            if (removeFields)
            {
                if (section.Fields != null)
                {
                    // The fields are copied first so the loop does not enumerate the same
                    // collection that RemoveField may change.
                    List<Field> fields = new List<Field>(section.Fields);
                    foreach (Field f in fields)
                        section.RemoveField(f);
                }
                // Sections that report no storage are skipped here, with no error.
                IPropertyLayerStorage storage = section.GetPropertyLayerStorage();
                if (storage != null) storage.RemoveTarget(section);
            }
            List.Remove(section);
        }
        public bool Contains(Section item)
        {
            return (List.Contains(item));
        }
        public int IndexOf(Section item)
        {
            return List.IndexOf(item);
        }
        public void CopyTo(Section[] array, int index)
        {
            List.CopyTo(array, index);
        }
        public new Section this[int index]
        {
            get { return (Section)List[index]; }
            set { List[index] = value; }
        }

        /// <summary>
        /// The search looks at each top-level section, and then one level down into the child
        /// sections of a SectionGroup. A top-level match is found before any child of a group that
        /// comes earlier in the list. Deeper nesting is not searched, and the method returns null
        /// when nothing matches.
        /// </summary>
        internal Section GetSectionWithName(string name, bool includeSectionGroup = true)
        {
            if (name == null) throw new ArgumentException("Name cannot be null");
            foreach (Section section in List)
            {
                if (section.Name == name) return section;
                if (!includeSectionGroup) continue;
                SectionGroup sectionGroup = section as SectionGroup;
                if (sectionGroup?.Sections != null)
                {
                    foreach (Section s in sectionGroup.Sections)
                    {
                        if (s.Name == name) return s;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// @hidden
        /// </summary>
        /// <returns></returns>
        public new IEnumerator<Section> GetEnumerator()
        {
            // This hides the non-generic CollectionBase enumerator, so foreach over a
            // SectionCollection variable yields typed Section items without a cast.
            return InnerList.Cast<Section>().GetEnumerator();
        }
    }
   
    /// <summary>
    /// @hidden
    /// </summary>
    [Serializable()]
    [Obsolete("Only in use by obsolete Viewer.DocumentMap.")]
    public class SectionArrayList : ArrayList
    {
        /// <summary>
        /// These typed members hide the object-typed ArrayList ones, so calls made through an
        /// ArrayList reference still reach the base methods and accept any object.
        /// </summary>
        public new int Add(Section item)
        {
            return base.Add(item);
        }

        public new void Insert(int index, Section item)
        {
            base.Insert(index, item);
        }

        public new void Remove(Section item)
        {
            base.Remove(item);
        }

        public new bool Contains(Section item)
        {
            return (base.Contains(item));
        }
        public int IndexOf(Section item)
        {
            return base.IndexOf(item);
        }
        public new void CopyTo(Section[] array, int index)
        {
            base.CopyTo(array, index);
        }
        public new Section this[int index]
        {
            get { return (Section)base[index]; }
            set { base[index] = value; }
        }
    }
}
