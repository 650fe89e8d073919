/*
 * Typed list of Enhetsregisteret output fields built on CollectionBase. Each method wraps the
 * untyped List and casts on read, and a generic enumerator lets foreach and LINQ see the element
 * type.
 */
using System;
using System.Collections;
using System.Xml.Serialization;

namespace eDocument.Controls.Enhetsregisteret
{
	[Serializable]
	public sealed class EnhetsregisteretOutputFieldCollection: CollectionBase, System.Collections.Generic.IEnumerable<EnhetsregisteretOutputField>
	{
        /// <summary>
        /// Enumerates the outputs typed, as SectionCollection does.
        /// </summary>
        public new System.Collections.Generic.IEnumerator<EnhetsregisteretOutputField> GetEnumerator()
        {
            // Reads InnerList directly, and Cast converts each element lazily as the enumerator
            // advances.
            return System.Linq.Enumerable.Cast<EnhetsregisteretOutputField>(InnerList).GetEnumerator();
        }

		#region Operations
		
		public int Add( EnhetsregisteretOutputField item )
		{
			return this.List.Add( item );
		}
		
		public void Insert( int index, EnhetsregisteretOutputField item )
		{
			this.List.Insert( index, item );
		}
        

		public void Remove( EnhetsregisteretOutputField item )
		{
			this.List.Remove( item );
		}

        public bool Contains( EnhetsregisteretOutputField item )
		{
			return this.List.Contains( item );
		}
		
		public int IndexOf( EnhetsregisteretOutputField item )
		{
			return this.List.IndexOf( item );
		}

		public void CopyTo( EnhetsregisteretOutputField[] array, int index )
		{
			this.List.CopyTo( array, index );
		}

		public EnhetsregisteretOutputField this[ int index ] 
		{
			get
			{ 
                // An index at or past Count yields null instead of throwing, for example index 3
                // on a two-item list. A negative index still throws, and the setter throws for any
                // index out of range.
                if(index < List.Count)
				    return (EnhetsregisteretOutputField)this.List[ index ]; 
                else
                    return null;
			}
			set
			{ 
				this.List[ index ] = value; 
			}
		}
		#endregion
	}
}
