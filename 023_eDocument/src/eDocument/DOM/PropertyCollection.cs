/*
 * Serializable wrapper around a Hashtable that starts empty and can be replaced whole through the
 * Hashtable property.
 */
using System;
using System.Collections;

namespace eDocument.DOM
{
	[Serializable()]
	public class PropertyCollection
	{
		private Hashtable hashtable;

		public Hashtable Hashtable
		{
			get { return hashtable; }
			set { hashtable = value; }
		}

		public PropertyCollection()
		{
			hashtable = new Hashtable();
		}
	}
}
