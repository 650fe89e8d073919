/*
 * Supplies fixed string choices for a property grid drop-down: GetStandardValues offers the
 * entries of x, and GetStandardValuesExclusive limits input to them.
 */
using System.Collections;
using System.ComponentModel;

namespace eDocument.Controls
{
	public class PropertyGridDropDown : StringConverter
	{
		ArrayList items;
		public ArrayList Items
		{
			get { return items; }
			set { items = value; }
		}

		string[] x = {"abc", "def"};

		public PropertyGridDropDown() 
		{
			this.items = new ArrayList(); 
			items.Add("abc");
			items.Add("def");
		}

		public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
		{
			return new StandardValuesCollection(x); 
		}

		public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
		{
			// True makes the grid accept only listed entries instead of free text.
			return true; 
		}
	}
}
