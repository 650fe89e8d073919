/*
 * Typed collection of FieldOption items over CollectionBase that also tracks the option with the
 * longest caption, exposed as LongestOptionChars. Add, Insert and Remove update that tracking. The
 * JSON methods write the items as an array and rebuild the collection by adding deserialized
 * options, and Clone deep-copies each option. The ICustomTypeDescriptor members present each item
 * as an indexed property through FieldOptionCollectionPropertyDescriptor, so type-descriptor
 * consumers such as a property grid see one entry per option.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Reflection;
using System.Security.Permissions;
using System.Web;
using System.Web.UI;
using Newtonsoft.Json.Linq;
using eDocument.Core.JsonSerializer;
using eDocument.DOM;

namespace eDocument.Controls
{
    [Serializable]
    public class FieldOptionCollection : CollectionBase, ICustomTypeDescriptor, IJsonSerializable, System.Collections.Generic.IEnumerable<FieldOption>
    {
        /// <summary>
        /// Enumerates the items typed, as SectionCollection does.
        /// </summary>
        public new System.Collections.Generic.IEnumerator<FieldOption> GetEnumerator()
        {
            // Casts each stored item during enumeration, so an item that is not a FieldOption
            // throws InvalidCastException when it is reached.
            return System.Linq.Enumerable.Cast<FieldOption>(InnerList).GetEnumerator();
        }

        #region Json
        public JToken JsonSerialize(JsonSerializeContext context)
        {
            // An empty collection serializes to null, not to an empty array.
            if (Count == 0) return null;

            JArray array = new JArray();

            foreach (FieldOption option in List)
            {

                JObject optionJson = JsonSerializer.Serialize(option, context, null);
                array.Add(optionJson);
            }
            return array;
        }

        public void JsonDeserialize(JToken json, JsonDeserializeContext context)
        {
            // Expects an array of JSON objects; any other token shape fails one of the casts.
            // Items are appended to whatever the collection already holds, and they go through Add
            // so the longest-caption tracking sees them.
            JArray array = (JArray)json;
            foreach (JToken optionToken in array)
            {
                JObject optionJson = (JObject)optionToken;
                FieldOption option = new FieldOption();
                JsonDeserializer.Deserialize(optionJson, option, context);
                Add(option);

            }
        }

        #endregion
       /// <summary>
       /// The item with the longest caption seen on insertion, or null when nothing is tracked.
       /// </summary>
       private FieldOption longestOption = null;
        public int LongestOptionChars
        { 
            get
            {
                // -1 means no option is tracked, 0 means the tracked option has no caption, and
                // any other value is the caption length.
                if (longestOption == null)
                    return -1;
                else if (longestOption.Caption == null)
                {
                    return 0;
                }
                return longestOption.Caption.Length;
            }
        }

        /// <summary>
        /// Clones the collection including all the field options
        /// </summary>
        /// <returns></returns>
        public FieldOptionCollection Clone()
        {
            FieldOptionCollection newCol = new FieldOptionCollection();

            foreach (FieldOption option in this)
            {
                FieldOption newOption = option.Clone();
                newCol.Add(newOption);
            }

            return newCol;
        }

     
        private void UpdateLongestOptionInsert(FieldOption item)
        {
          
            // The first item is taken regardless of its caption. Later items replace it only when
            // strictly longer, so ties keep the earlier item and null captions never replace it.
            // Example: adding "Ja" (2), "Kanskje" (7) and then "Nei" (3) leaves "Kanskje" tracked.
            if (longestOption == null)
            {
                longestOption = item;
            }
            else
            {
                if (item.Caption != null)
                {
                    if (item.Caption.Length > LongestOptionChars)
                    {
                        longestOption = item;
                    }
                }
            }
        }
        private void UpdateLongestOptionDelete(FieldOption item)
        {
            // Removing any option other than the tracked one cannot change the maximum, so
            // tracking is left as is.
            if(longestOption == null)
            { 
            }
            else if(longestOption == item)
            {
                // The item is removed before the rescan so it cannot be picked again. Tracking is
                // then rebuilt from scratch over the remaining items, and Remove's Contains check
                // skips a second removal.
                List.Remove(item);
                longestOption = null;
                foreach(FieldOption opts in this)
                {
                    UpdateLongestOptionInsert(opts);
                }
            }
        }
        public int Add(FieldOption item)
        {
            UpdateLongestOptionInsert(item);
            // Tracking is updated before the item is stored; Insert does the same at any index.
            return List.Add(item);
        }
        
        public void Insert(int index,FieldOption item)
        {
            UpdateLongestOptionInsert(item);
            List.Insert(index, item);
        }

        public void Remove(FieldOption item)
        {
            UpdateLongestOptionDelete(item);
            if (List.Contains(item))
            {
                List.Remove(item);
            }
        }

        public int IndexOf(FieldOption item)
        {
            return List.IndexOf(item);
        }

        public void CopyTo(FieldOption[] array, int index)
        {
            List.CopyTo(array, index);
        }        

        public FieldOption this[int index]
        {
            get { return (FieldOption)List[index]; }
            set
            {
                List[index] = value;
                
            }
        }
   
        public FieldOption GetWithName(string name)
        {
            // Linear scan returning the first item whose Name matches by case-sensitive ordinal
            // equality. Null entries are skipped, and null is returned when nothing matches.
            for (int i = 0; i < Count; i++)
            {
                if (this[i] != null && this[i].Name == name)
                {
                    return this[i];
                }
            }
            return null;
        }

        #region ICustomTypeDescriptor Members
        public String GetClassName()
        {
            return TypeDescriptor.GetClassName(this, true);
        }

        public System.ComponentModel.AttributeCollection GetAttributes()
        {
            return TypeDescriptor.GetAttributes(this, true);
        }

        public String GetComponentName()
        {
            return TypeDescriptor.GetComponentName(this, true);
        }

        public TypeConverter GetConverter()
        {
            return TypeDescriptor.GetConverter(this, true);
        }

        public EventDescriptor GetDefaultEvent()
        {
            return TypeDescriptor.GetDefaultEvent(this, true);
        }

        public PropertyDescriptor GetDefaultProperty()
        {
            return TypeDescriptor.GetDefaultProperty(this, true);
        }

        public Object GetEditor(Type editorBaseType)
        {
            return TypeDescriptor.GetEditor(this, editorBaseType, true);
        }

        public EventDescriptorCollection GetEvents(Attribute[] attributes)
        {
            return TypeDescriptor.GetEvents(this, attributes, true);
        }

        public EventDescriptorCollection GetEvents()
        {
            return TypeDescriptor.GetEvents(this, true);
        }

        public Object GetPropertyOwner(PropertyDescriptor pd)
        {
            // The collection itself owns every descriptor's value.
            return this;
        }

        public PropertyDescriptorCollection GetProperties(Attribute[] attributes)
        {
            // The attribute filter is ignored, and the same per-item list is returned.
            return GetProperties();
        }

        public PropertyDescriptorCollection GetProperties()
        {
            PropertyDescriptorCollection pdc = new PropertyDescriptorCollection(null);

            for (int i = 0; i < List.Count; i++)
            {
                // Creates one descriptor per current index, named "#0", "#1" and so on.
                FieldOptionCollectionPropertyDescriptor pd = new FieldOptionCollectionPropertyDescriptor(this, i);
                pdc.Add(pd);
            }
            return pdc;
            
        }

        #endregion
    }
}
