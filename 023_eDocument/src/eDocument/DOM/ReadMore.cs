using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using eDocument.Controls;
using eDocument.Core;
using eDocument.Core.Resources;

namespace eDocument.DOM
{

	/// <summary>
	/// A list of "read more" links, each with an optional image.
	/// </summary>
	[Serializable()]	
	public class ReadMoreControl : IeDocumentCoreObject, ICaptionable, IResourceContainer
	{					
		[System.Xml.Serialization.XmlIgnore]
		private Hashtable hashtable;

		private ReadMoreItemCollection readMoreItems;

		public ReadMoreItemCollection ReadMoreItems
		{
			get{ return readMoreItems; }
			set{ readMoreItems = value; }
		}
		
		/// <summary>
		/// Throws if ReadMoreItems was set to null; true as soon as any item has a non-blank image
		/// URL.
		/// </summary>
		public bool ContainsImageUrl
		{
			get
			{
				foreach(ReadMoreItem rmi in ReadMoreItems)
					if(rmi.ContainsImageUrl)
						return true;
				return false;
			}
		}

		/// <summary>
		/// This control has no caption of its own: reads give an empty string and writes are
		/// ignored.
		/// </summary>
		public string Caption
		{
			get{ return ""; }
			set{  }
		}
   
		public ReadMoreControl()
		{            
			readMoreItems = new ReadMoreItemCollection();
			hashtable = new Hashtable();
		}

	    /// <summary>
	    /// Exposes the items as resources; null when ReadMoreItems is null.
	    /// </summary>
	    public IEnumerable<object> GetObjects()
	    {
	        return ReadMoreItems?.Cast<object>();
	    }
	}

    
	#region ReadMoreItemConverter 
	/// <summary>
	/// Shows an item by its caption in property grids instead of the type name.
	/// </summary>
	internal class ReadMoreItemConverter : ExpandableObjectConverter
	{
		public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destType) 
		{
			if(destType == typeof(string) && value is ReadMoreItem)
			{
				ReadMoreItem rmi = (ReadMoreItem)value;
				return rmi.Caption;
			}
			else
				return base.ConvertTo(context, culture, value, destType);
		}
	}
	#endregion
    
	#region ReadMoreItem
	[Serializable()] 
	[TypeConverter(typeof(ReadMoreItemConverter))]
    public partial class ReadMoreItem : IeDocumentCoreObject, ICaptionable, IResourceLookup
	{
		private string url;
		private string caption;
		private string imageUrl;
	    
		[Category("Url")]
		[eDocument.Core.Resources.Localizable("Url")]
		public string Url
		{
			get { return url; }
			set { url = value; }
		}

		[eDocument.Core.Resources.Localizable("Caption")]
		[Category("Design")]
		public string Caption
		{
			get { return caption; }
			set { caption = value; }
		}
	    
		/// <summary>
		/// Norwegian display name for the resource key in the designer.
		/// </summary>
		[Category("Design")]
		[System.ComponentModel.DisplayName("Språknøkkel")]
		public string ResourceKey { get; set; }

		public string Id { get; set; }

		[Category("Design")]
		public string ImageUrl
		{
			get{ return imageUrl; } 
			set{ imageUrl = value; }	
		}

		[Browsable(false)]
		public bool ContainsImageUrl
		{
			// Whitespace-only URLs count as no image.
			get{ return imageUrl != null && imageUrl.Trim().Length != 0; }
		}

		public ReadMoreItem()
		{			
		    new Hashtable();
		    // A new GUID per instance; copies made by deserialization keep the stored Id.
		    Id = Guid.NewGuid().ToString();
		}
	}
	#endregion
    
	#region ReadMoreItemCollection
	/// <summary>
	/// ReadMoreItemCollection is a collection of ReadMoreItems.
	/// </summary>
	[Serializable()] 
	public class ReadMoreItemCollection : CollectionBase, System.Collections.Generic.IEnumerable<ReadMoreItem>
	{
        /// <summary>
        /// Enumerates the items typed, as SectionCollection does.
        /// </summary>
        public new System.Collections.Generic.IEnumerator<ReadMoreItem> GetEnumerator()
        {
            return System.Linq.Enumerable.Cast<ReadMoreItem>(InnerList).GetEnumerator();
        }

		/// <summary>
		/// Adds an instance of type ReadMoreItem to the end of this ReadMoreItemCollection.
		/// </summary>
		/// <param name="item">
		/// The ReadMoreItem to be added to the end of this ReadMoreItemCollection.
		/// </param>
		public int Add(ReadMoreItem item)
		{
			return List.Add(item);

		}

		/// <summary>
		/// Inserts an instance of type ReadMoreItem into this ReadMoreItemCollection at the specified 'index'.
		/// </summary>
		/// <param name="index">
		/// The zero-based index of this ReadMoreItemCollection at which to insert the ReadMoreItem.
		/// </param>
		/// <param name="item">
		/// The ReadMoreItem to insert into this ReadMoreItemCollection.
		/// </param>
		public void Insert(int index, ReadMoreItem item)
		{
			List.Insert(index, item);

		}
            
		/// <summary>
		/// Removes the first occurrence of the specified ReadMoreItem instance from this ReadMoreItemCollection.
		/// </summary>
		/// <param name="item">
		/// The ReadMoreItem instance to remove from this ReadMoreItemCollection.
		/// </param>
		public void Remove(ReadMoreItem item)
		{
			List.Remove(item);

		}
            
		/// <summary>
		/// Determines whether this ReadMoreItemCollection contains a ReadMoreItem which equals the specified ReadMoreItem instance.
		/// </summary>
		/// <param name="item">
		/// The ReadMoreItem instance to search for.
		/// </param>
		public bool Contains(ReadMoreItem item)
		{
			return List.Contains(item);
		}

		/// <summary>
		/// Returns the zero-based index of the first occurrence of the specified ReadMoreItem instance in this ReadMoreItemCollection.
		/// </summary>
		/// <param name="item">
		/// The ReadMoreItem instance to search for.
		/// </param>
		public int IndexOf(ReadMoreItem item)
		{
			return List.IndexOf(item);
		}

		/// <summary>
		/// Copies the ReadMoreItem collection into an array.
		/// </summary>
		/// <param name="array">
		/// An array of ReadMoreItem objects to hold the items in this ReadMoreItemCollection.
		/// </param>
		/// <param name="index">
		/// The zero-based index in the destination array at which to begin copying.
		/// </param>
		public void CopyTo(ReadMoreItem[] array, int index)
		{
			List.CopyTo(array, index);
		}

		/// <summary>
		/// Gets or sets the value of the ReadMoreItem at a specified index in this ReadMoreItemCollection.
		/// </summary>
		public ReadMoreItem this[int index]
		{
			// An index at or past Count gives null rather than an exception; a negative index
			// still throws.
			get 
			{ 
				if(index < List.Count) 
					return (ReadMoreItem)List[index]; 
				else 
					return null;
			}
			// The setter has no such guard and throws for an index outside 0..Count-1.
			set { List[index] = value; }
		}
	}
	#endregion      
}
