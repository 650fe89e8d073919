using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using eDocument.Controls;
using eDocument.Core;

namespace eDocument.DOM 
{
	/// <summary>
	/// Strongly typed collection of Fields.
	/// </summary>
	[Serializable]
	public sealed class FieldCollection : System.Collections.CollectionBase, IEnumerable<Field>, ICollection<Field>
	{
	    /// <summary>
	    /// Initializes an empty instance of <see cref="FieldCollection"/>.
	    /// </summary>
	    public FieldCollection() { }

	    /// <summary>
	    /// Each array element is added in order through the non-null list; a null array is passed
	    /// on as an empty sequence, so nothing is added.
	    /// </summary>
	    internal FieldCollection(Field[] field)
	    {
	        AddRange(field);
	    }

	    public FieldCollection(IEnumerable<Field> fields)
	    {
	        // A null sequence leaves the collection empty instead of throwing.
	        if (fields != null)           
	            AddRange(fields.ToArray());
	    }
		
		/// <summary>
		/// Add a <see cref="Field"/> to the collection.
		/// </summary>
		/// <param name="item">The <see cref="Field"/> to add.</param>
		/// <returns></returns>
		public int Add(Field item)
		{
			return List.Add(item);
		}

		/// <summary>
		/// Insert a <see cref="Field"/> to the collection.
		/// </summary>
		/// <param name="index">Index value where the <see cref="Field"/> should be inserted.</param>
		/// <param name="item">The <see cref="Field"/> to insert.</param>
		public void Insert(int index, Field item)
		{
			List.Insert(index, item);
		}

        /// <summary>
        /// Remove a <see cref="Field"/> from the collection.
        /// </summary>
        /// <param name="item">The <see cref="Field"/> to remove.</param>
        public void Remove(Field item)
        {
            // Unlike Add, a null item is rejected here before the list is touched.
            if (item == null)
                throw new ArgumentNullException("item");
            List.Remove(item);
        }

        public bool IsReadOnly { get; }

        void ICollection<Field>.Add(Field item)
        {
            Add(item);
        }

        /// <summary>
        /// Determine whether a <see cref="Field"/> is in the collection.
        /// </summary>
        /// <param name="item"><see cref="Field"/> to check for in the collection.</param>
        /// <returns></returns>
        public bool Contains(Field item)
		{
			return List.Contains(item);
		}

		/// <summary>
		/// Determine the index of a specified item in the collection.
		/// </summary>
		/// <param name="item">The <see cref="Field"/> to locate in the collection.</param>
		/// <returns></returns>
		public int IndexOf(Field item)
		{
			return List.IndexOf(item);
		}

        /// <summary>
        /// Copies a fields into the FieldCollection at the specifed index.
        /// </summary>
        /// <param name="array">The array to copy.</param>
        /// <param name="index">Where to copy the array.</param>
        public void CopyTo(Field[] array, int index)
        {
            List.CopyTo(array, index);
        }


        /// <summary>
        /// Reports false for an item not present, where the list itself would ignore it silently.
        /// </summary>
        bool ICollection<Field>.Remove(Field item)
        {
            if (!Contains(item))
                return false;
            Remove(item);
            return true;
        }

        /// <summary>
        /// Get and Set <see cref="Field"/>s at the specified index.
        /// </summary>
        public Field this[int index]
        {
            get
            {
                // An index at or past Count returns null instead of throwing; a negative index
                // still throws from the list.
                if (index < List.Count)
                {
                    return (Field) List[index];
                }
                else
                {
                    return null;
                }
            }
            set
            {
                List[index] = value;
            }
        }

		/// <summary>
		/// Get a <see cref="Field"/> by its <see cref="INameable.Name"/> value.
		/// </summary>
        /// <remarks>
        /// Null is returned if not field with the <paramref name="name"/> exits.
        /// </remarks>
		public INameable this[string name]
		{
			get
			{
				// Only a null name is rejected; an empty name is searched like any other.
				if (name == null)
				{
					throw new ArgumentException("Name cannot be null");
				}
				// Linear scan returning the first match, so with duplicate names later fields are
				// never reached.
				foreach (object o in List)
				{
					if (o is INameable)
					{
						INameable tmp = (INameable) o;
						if (tmp.Name == name)
						{
							return tmp;
						}
					}
				}
				return null;
			}
		}

		/// <inheridoc/>
		public IEnumerator<Field> GetEnumerator()
		{
            return InnerList.Cast<Field>().GetEnumerator();
		}

        public IEnumerable<Field> GetSortedEnumerable()
        {
			// Orders top to bottom, then left to right within the same row; the stored order is
			// not changed.
			return this.OrderBy(f => f.YPos).ThenBy(f => f.XPos);
        }


        /// <summary>
        /// Skips a null sequence; each field goes through the list, so its validation hooks apply.
        /// </summary>
        public void AddRange(IEnumerable<Field> fields)
        {
            if (fields == null)
                return;

            foreach (Field field in fields)
                List.Add(field);
        }

        internal void Sort()
		{
			SortHelper(List);
		}


		/// <summary>
		/// Pairwise exchange pass: each position i is compared with every later j and swapped when
		/// out of order.
		/// </summary>
		internal static void SortHelper(IList fields)
		{
			for (int i = 0; i < fields.Count-1; i++)
			{
				int j = i;
				while (j < fields.Count)
				{
					Field f1 = fields[i] as Field;
					Field f2 = fields[j] as Field;

					IInput input1 = fields[i] as IInput;
					IInput input2 = fields[j] as IInput;

					Label label1 = fields[i] as Label;
					Label label2 = fields[j] as Label;

                    INonVisual nvField1 = fields[i] as INonVisual;
                    INonVisual nvField2 = fields[j] as INonVisual;


					// Entries that are not fields are left where they are.
					if (f1 == null  ||  f2 == null)
					{
						//Intentionally left blank
					}
					else if (input1 != null  &&  input2 != null  &&  !i.Equals(j))
					{
						int tmp1 = input1.TabIndex;
						int tmp2 = input2.TabIndex;
						if (tmp1 > tmp2)
						{
							object swap = fields[i];
							fields[i] = fields[j];
							fields[j] = swap;
						}
					}
					else if ((label1 != null || label2 != null) && (!i.Equals(j) && nvField1 == null && nvField2 == null))
					{
						// Sort fields that are not input fields
						int y1 = f1.YPos;
						int y2 = f2.YPos;
						int x1 = f1.XPos;
						int x2 = f2.XPos;

						// Example: a label at Y 10 sits before one at Y 20; at equal Y, X 5 sits
						// before X 30.
						if (y1 > y2)
						{
							object swap = fields[i];
							fields[i] = fields[j];
							fields[j] = swap;
						}
						else if (y1 == y2 && x1 > x2)
						{
							object swap = fields[i];
							fields[i] = fields[j];
							fields[j] = swap;
						}
					}
					j++;
				}
			}
		}
	}
}
