using System;
using System.Collections;

namespace eDocument.DOM
{
	/// <summary>
	/// PathCollection is a strongly-typed collection of Path objects.
	/// </summary>
	[Serializable()]
	public class PathCollection : CollectionBase, System.Collections.Generic.IEnumerable<Path>
	{
        /// <summary>
        /// Enumerates the items typed, as SectionCollection does.
        /// </summary>
        public new System.Collections.Generic.IEnumerator<Path> GetEnumerator()
        {
            return System.Linq.Enumerable.Cast<Path>(InnerList).GetEnumerator();
        }

		/// <summary>
		/// Adds an instance of type Path to the end of this PathCollection.
		/// </summary>
		/// <param name="item">
		/// The Path to be added to the end of this PathCollection.
		/// </param>
		public int Add(Path item)
		{
			// Returns the zero-based index at which the route was added.
			return List.Add(item);
		}

		/// <summary>
		/// Inserts an instance of type Path into this PathCollection at the specified 'index'.
		/// </summary>
		/// <param name="index">
		/// The zero-based index of this PathCollection at which to insert the Path.
		/// </param>
		/// <param name="item">
		/// The Path to insert into this PathCollection.
		/// </param>
		public void Insert(int index, Path item)
		{
			// Index may equal Count to append; beyond that CollectionBase throws
			// ArgumentOutOfRangeException.
			List.Insert(index, item);
		}
            
		/// <summary>
		/// Removes the first occurrence of the specified Path instance from this PathCollection.
		/// </summary>
		/// <param name="item">
		/// The Path instance to remove from this PathCollection.
		/// </param>
		public void Remove(Path item)
		{
			// Matches by Equals; removing an absent route does nothing.
			List.Remove(item);
		}
            
		/// <summary>
		/// Determines whether this PathCollection contains a Path which equals the specified Path instance.
		/// </summary>
		/// <param name="item">
		/// The Path instance to search for.
		/// </param>
		public bool Contains(Path item)
		{
			// Uses Equals, which for Path is reference equality as no override is shown.
			return List.Contains(item);
		}

		/// <summary>
		/// Returns the zero-based index of the first occurrence of the specified Path instance in this PathCollection.
		/// </summary>
		/// <param name="item">
		/// The Path instance to search for.
		/// </param>
		public int IndexOf(Path item)
		{
			// Returns -1 when absent; Path.PathLocation reports this value for a route not in the
			// document list.
			return List.IndexOf(item);
		}

		/// <summary>
		/// Copies the Path collection into an array.
		/// </summary>
		/// <param name="array">
		/// An array of Path objects to hold the items in this PathCollection.
		/// </param>
		/// <param name="index">
		/// The zero-based index in the destination array at which to begin copying.
		/// </param>
		public void CopyTo(Path[] array, int index)
		{
			List.CopyTo(array, index);
		}

		/// <summary>
		/// Gets or sets the value of the Path at a specified index in this PathCollection.
		/// </summary>
		public Path this[int index]
		{
			// Throws ArgumentOutOfRangeException for an index outside 0..Count-1.
			get { return (Path)List[index]; }
			set { List[index] = value; }
		}
	}
}
