/*
 * Expandable converters for type-descriptor displays: an option shows as its caption, and a whole
 * option collection shows as the fixed label "Valg". Every other conversion falls through to
 * ExpandableObjectConverter.
 */
using System;
using System.ComponentModel;

namespace eDocument.Controls
{
	internal class FieldOptionConverter : ExpandableObjectConverter
	{
		public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, Object value, Type destType) 
		{
          
            // Only string conversion of a FieldOption is special-cased; an option with a null
            // caption converts to null.
            if (destType == typeof(string) && value is FieldOption)
            {
                FieldOption option = value as FieldOption;
                return option.Caption;
            }
			return base.ConvertTo(context, culture, value, destType);
		}
	}
    public class FieldOptionCollectionConverter : ExpandableObjectConverter
    {
        public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, Object value, Type destType)
        {
            if ((destType == typeof(string)) && (value is FieldOptionCollection))
            {
                return "Valg";
            }

            return base.ConvertTo(context, culture, value, destType);
        }
    }
}
