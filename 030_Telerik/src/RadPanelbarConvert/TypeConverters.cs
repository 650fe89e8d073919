/*
 * Supplies designer drop-down lists for two string properties: ExpandEffectConverter offers
 * fifteen transition effect names, and InitialStateConverter offers Expanded and Collapsed. Each
 * converter says it has standard values and that they are exclusive, so a property grid shows a
 * closed list rather than a free text box.
 */
using System.ComponentModel;

namespace Telerik.RadPanelbarConvert	
{
	public class ExpandEffectConverter : TypeConverter
	{
		
		
		public ExpandEffectConverter()
		{
		}


		public override TypeConverter.StandardValuesCollection GetStandardValues(
			ITypeDescriptorContext context)
		{
			// The list is shown in this order. Every name has a matching case in
			// PanelbarUtilities.getFilterToEffect, so a new name added here also needs a case
			// there, or it maps to an empty filter.
			string[] f = new string[15];
			f[0]="Barn";
			f[1]="CheckerBoard";
			f[2]="Fade";
			f[3]="GradientWipe";
			f[4]="Inset";
			f[5]="Iris";
			f[6]="Pixelate";
			f[7]="RadialWipe";
			f[8]="RandomBars";
			f[9]="RandomDissolve";
			f[10]="Spiral";
			f[11]="Stretch";
			f[12]="Strips";
			f[13]="Wheel";
			f[14]="Zigzag";
			return new StandardValuesCollection(f);
		}
		public override bool GetStandardValuesSupported(
			ITypeDescriptorContext context)
		{
			return true;
		}
		public override bool GetStandardValuesExclusive(
			ITypeDescriptorContext context)
		{						
			return true;
		}	
	}

	public class InitialStateConverter : TypeConverter
	{
		public InitialStateConverter()
		{
		}


		public override TypeConverter.StandardValuesCollection GetStandardValues(
			ITypeDescriptorContext context)
		{
			string[] f = new string[2];
			f[0]="Expanded";
			f[1]="Collapsed";
			return new StandardValuesCollection( f );
		}
		public override bool GetStandardValuesSupported(
			ITypeDescriptorContext context)
		{
			return true;
		}
		public override bool GetStandardValuesExclusive(
			ITypeDescriptorContext context)
		{						
			return true;
		}	
	}

}
