using System;
using System.Collections.Generic;

namespace eDocument.Controls
{
	/// <summary>
	/// Provides strongly typed storage for a collection of <see cref="PathNavigatorOption"/>s.
	/// Do not confuse this type with <see cref="FieldOptionCollection"/>!
	/// </summary>
	[Serializable]
	public class PathNavigatorOptionCollection : FieldOptionCollection
	{
		/// <summary>
		/// Creates a copy of this <see cref="PathNavigatorOptionCollection"/>.
		/// </summary>
		public PathNavigatorOptionCollection Clone()
		{
			// A deep copy: every option is cloned, so edits to the copy do not reach this
			// collection.
			PathNavigatorOptionCollection result = new PathNavigatorOptionCollection();
			foreach( FieldOption option in this )
			{
				FieldOption o = option.Clone();
				result.Add(o);
			}
			return result;
		}

		/// <summary>
		/// Adds the specified PathNavigatorOption.
		/// </summary>
		/// <returns></returns>
		public int Add(PathNavigatorOption item)
		{
			// These typed overloads sit beside the base members. Callers holding a
			// FieldOptionCollection reference can still add other FieldOption types, so the
			// indexer cast can fail.
			return base.Add(item);
		}

		/// <summary>
		/// Inserts the specified index.
		/// </summary>
		/// <param name="index">The index.</param>
		/// <param name="item">The item.</param>
		public new void Insert(int index, PathNavigatorOption item)
		{
			base.Insert(index, item);
		}

		/// <summary>
		/// Removes the specified item.
		/// </summary>
		/// <param name="item">The item.</param>
		public void Remove(PathNavigatorOption item)
		{
			base.Remove(item);
		}

		/// <summary>
		/// Indexes the of.
		/// </summary>
		/// <param name="item">The item.</param>
		/// <returns></returns>
		public int IndexOf(PathNavigatorOption item)
		{
			return base.IndexOf(item);
		}

		/// <summary>
		/// Copies to.
		/// </summary>
		/// <param name="array">The array.</param>
		/// <param name="index">The index.</param>
		public void CopyTo(PathNavigatorOption[] array, int index)
		{
			List.CopyTo(array, index);
		}

		/// <summary>
		/// Indexer that gets or sets an item in the collection.
		/// </summary>
		public new PathNavigatorOption this[int index]
		{
			// This throws InvalidCastException if the stored item is not a PathNavigatorOption.
			get { return (PathNavigatorOption) List[index]; }
			set { List[index] = value; }
		}
	}
}
