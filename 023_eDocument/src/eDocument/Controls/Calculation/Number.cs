/*
 * Turns one form field into a numeric operand for a calculation by reading its current value,
 * within a given container, as a double. Drop-down lists are read from the first selected option,
 * first by its caption and then by its name. Other fields are parsed from their string value, but
 * only after a culture-aware numeric check passes. A stored container identifier, when set,
 * overrides the one passed in when the string representation is built. Hidden fields render as
 * "0".
 */
using eDocument.Core.Model;
using System;
using System.Globalization;
using System.Linq;

namespace eDocument.Controls.Calculation
{
	[Serializable]
	public class Number : CalculationUnit
	{
		/// <summary>
		/// Kilden er her kjent, og sitter i samme dataobjekt som verdien.
		/// </summary>
		private Field sourceField;

		/// <summary>
		/// Both page properties share this one flag, so setting either of them also flips the
		/// other.
		/// </summary>
		private bool isSourceFieldOnCurrentPage;
		public bool IsSourceFieldOnCurrentPage
		{
			get { return isSourceFieldOnCurrentPage; }
			set { isSourceFieldOnCurrentPage = value; }
		}

		public bool IsSourceFieldOnPreviousPage
		{
			get { return !IsSourceFieldOnCurrentPage; }
			set { isSourceFieldOnCurrentPage = !value; }
		}

		public Field SourceField
		{
			get { return sourceField; }
		}

		internal NumberBox NumberBox
		{
			get { return (NumberBox)sourceField; }
		}

		public bool SourceFieldHasNumericValue( ICoreModel model, IFieldIdentificator containerIdentificator )
		{
			string stringvalue = sourceField.GetStringValue( model, containerIdentificator );
			NumberBox numberbox = SourceField as NumberBox;
			double dummy_value;
			if (numberbox != null)
			{
				// For number boxes, blank or whitespace-only text counts as non-numeric, so
				// GetValue yields 0 for it.
				if (stringvalue == null || stringvalue.Trim().Length == 0) return false;
				// The accepted number styles come from the box itself, so the formats it allows
				// follow that box's settings.
				return Double.TryParse(stringvalue, numberbox.GetNumberStyles(), CultureInfo.CurrentCulture, out dummy_value);
			}
			else
			{
				return Double.TryParse(stringvalue, NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint | NumberStyles.AllowThousands, CultureInfo.CurrentCulture, out dummy_value);
			}
		}

		public double GetValue( ICoreModel model, IFieldIdentificator containerIdentificator )
		{
			double returnvalue = 0;

			if (sourceField != null)
			{
				DropDownList dropdownlist = SourceField as DropDownList;
				if (dropdownlist != null)
				{
					if (!dropdownlist.IsEmpty( model, containerIdentificator ))
					{
						// When several options are selected, only the first one counts.
						IFieldOption firstselectedoption = dropdownlist.GetSelectedOptions( model, containerIdentificator ).First();
						bool success = Double.TryParse( firstselectedoption.Caption, NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint | NumberStyles.AllowThousands, CultureInfo.CurrentCulture, out returnvalue );
						// If both parses fail, TryParse has already set returnvalue to 0, so the
						// result is 0.
						if (!success) success = Double.TryParse( firstselectedoption.Name, NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint | NumberStyles.AllowThousands, CultureInfo.CurrentCulture, out returnvalue );
					}
				}
				else
				{
					if (SourceFieldHasNumericValue( model, containerIdentificator ))
					{
						// This line is reached only after the numeric check passes, so empty or
						// non-numeric input leaves the result at 0.
						returnvalue = Convert.ToDouble( sourceField.GetStringValue( model, containerIdentificator ) );
					}
				}
			}

			return returnvalue;
		}

		/// <summary>
		/// This field is not serialized, so after deserialization it is null and the caller's
		/// container identifier is used instead.
		/// </summary>
		[NonSerialized] private IFieldIdentificator _containerIdentificator;
		public IFieldIdentificator ContainerIdentificator
		{
			get { return _containerIdentificator; }
			set { _containerIdentificator = value; }
		}
		public Number( IInput sourceField )
		{
			// The cast throws InvalidCastException when the input is not a Field.
			this.sourceField = (Field)sourceField;
		}
		public Number( IInput sourceField, IFieldIdentificator containerIdentificator ) : this( sourceField )
		{
			ContainerIdentificator = containerIdentificator;
		}

		/// <param name="model">Egentlig er det CoreModel som er den rette typen her, men for å slippe å måtte liste opp en
		/// rekke property-setters som bare kan settes i editormodus er den gjort litt vagere enn som så. Hele denne metoden
		/// kalles fra et object.GetStringRepresentation(object model) hvor model er definert med typen object.</param>
		public override string GetStringRepresentation( ICoreModel model, IFieldIdentificator containerIdentificator )
		{		
			if (SourceField != null && SourceField.EvaluateVisible(model, containerIdentificator, true, true))
			{
				if (ContainerIdentificator != null)
				{
					containerIdentificator = ContainerIdentificator;
				}
				// The result is formatted with the current culture, so 1.5 may render with a comma
				// as the decimal separator.
				return GetValue(model, containerIdentificator).ToString();
			}
			else
			{
				// false/0 (utfylt/ikke utfylt) er bedre enn tom tekst.
				return "0";
			}
		}

		public bool IsEmpty(ICoreModel model, IFieldIdentificator containerIdentificator)
		{
			bool isEmpty = false;
			// Fields that are not an InputField are never reported as empty.
			var inputField = SourceField as InputField;
			if (inputField != null)
			{
				isEmpty = inputField.IsEmpty(model, containerIdentificator);
			}
			return isEmpty;
		}

		public override string ToString()
		{
			return (SourceField != null) ? SourceField.ToString() : "[no sourcefield]";
		}
	}
}
