/*
 * Typed collection of FieldRelation items built on CollectionBase, with add, insert, remove,
 * search and index access that accept only FieldRelation.
 */
using System;
using System.Collections;

namespace eDocument.Controls.FieldRelations
{
	[Serializable()]
	public sealed class FieldRelationCollection : CollectionBase 
	{ 
		public int Add(FieldRelation item)
		{
			return this.List.Add(item);
		}
		public void Insert(int index, FieldRelation item)
		{
			this.List.Insert(index, item);
		}

		public void Remove(FieldRelation item)
		{
			List.Remove(item);
		}

		public bool Contains(FieldRelation item)
		{ 
			return List.Contains(item);
		}

		public int IndexOf(FieldRelation item)
		{
			return List.IndexOf(item);
		}

		public FieldRelation this[int index]
		{
			get
			{
				// An index at or past Count returns null instead of throwing, but a negative index
				// still reaches List and throws; the setter has no such check.
				if (index < this.List.Count)
					return (FieldRelation)this.List[index];
				else
					return null;
			}
			set
			{
				this.List[index] = value;
			}
		}
	}
}
