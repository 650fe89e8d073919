/*
 * Typed CollectionBase list of Enhetsregisteret output row and column entries, where each method
 * forwards to the untyped List and casts on read. Unlike the output field collection it has no
 * generic enumerator, so foreach yields plain objects.
 */
namespace eDocument.Controls.Enhetsregisteret
{
	using System;
	using System.Collections;
	using System.Windows.Forms;
	using System.Xml.Serialization;

	/// <summary>
	/// Summary description for EnhetsregisteretOutputRowColumnCollection.
	/// </summary>
	[Serializable]	
	public sealed class EnhetsregisteretOutputRowColumnCollection: CollectionBase
	{
		#region Operations
		
		public int Add( EnhetsregisteretOutputRowColumn item )
		{
			return this.List.Add( item );
		}
		
		public void Insert( int index, EnhetsregisteretOutputRowColumn item )
		{
			this.List.Insert( index, item );
		}
        

		public void Remove( EnhetsregisteretOutputRowColumn item )
		{
			this.List.Remove( item );
		}

		public bool Contains( EnhetsregisteretOutputRowColumn item )
		{
			return this.List.Contains( item );
		}
		
		public int IndexOf( EnhetsregisteretOutputRowColumn item )
		{
			return this.List.IndexOf( item );
		}

		public void CopyTo( EnhetsregisteretOutputRowColumn[] array, int index )
		{
			this.List.CopyTo( array, index );
		}

		public EnhetsregisteretOutputRowColumn this[ int index ] 
		{
			get
			{ 
                // Reading at Count or beyond returns null, while setting there throws from the
                // underlying list, so the getter and setter accept different ranges.
                if (index < List.Count)
				    return (EnhetsregisteretOutputRowColumn)this.List[ index ]; 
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
