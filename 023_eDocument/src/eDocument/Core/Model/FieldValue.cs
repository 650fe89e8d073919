using System;
using System.Globalization;

namespace eDocument.Core.Model
{
	[Serializable]
	public class FieldValue : IFieldValue, IComparable
	{
		#region Constructors (2)
		public FieldValue()
		{ }
		public FieldValue(string value) 
		{
			this.Value = value;
		}
		#endregion
		#region Properties (1)
		private string _value;
		/// <summary>
		/// Gets or sets the field's value.
		/// </summary>
		/// <value>The value.</value>
		public string Value
		{
			get { return _value; }
			set { _value = value; }
		}

		#endregion Properties
		#region Methods (2)
		/// <summary>
		/// Returns a <see cref="System.String" /> that represents this instance.
		/// </summary>
		/// <returns>A <see cref="System.String" /> that represents this instance.</returns>
		public override string ToString()
		{
			return this.Value;
		}
		#endregion Methods 

		/// <summary>
		/// Ordinal-style, case-sensitive comparison under the invariant culture; a null or
		/// non-IFieldValue argument gives -1.
		/// </summary>
		public int CompareTo(object obj)
		{
			int compare = -1;
			if (obj != null)
			{
				IFieldValue other = obj as IFieldValue;
				if (other != null)
				{
					compare = string.Compare(
						this.Value, other.Value, false,
						CultureInfo.InvariantCulture);
				}
			}
			return compare;
		}

		public override bool Equals(object obj) 
		{
			return this.CompareTo(obj) == 0;
		}
		
		/// <summary>
		/// The hash is derived from Value under the same invariant-culture comparison that
		/// Equals uses, so equal values land in the same hash bucket.
		/// </summary>
		public override int GetHashCode()  
        {
            return this.Value == null ? 0 : StringComparer.InvariantCulture.GetHashCode(this.Value);
        }
	}
}
