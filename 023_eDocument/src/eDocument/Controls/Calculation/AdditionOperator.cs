/*
 * Addition operator for calculations: a unit with no state whose expression text is a bare plus
 * sign, while its display text pads the sign with spaces.
 */
namespace eDocument.Controls.Calculation
{
	using eDocument.Core;
	using eDocument.Core.Model;
	using System;
	using System.Windows.Forms;
	using System.Xml.Serialization;

	#region AdditionOperator
	[Serializable]
	public class AdditionOperator : Operator
	{
		public AdditionOperator()
		{			
		}
		
		/// <summary>
		/// Operatoren syntaks som blir laget av C# compiler
		/// '+'
		/// </summary>
		/// <returns></returns>
		public override string GetStringRepresentation( ICoreModel model, IFieldIdentificator containerIdentificator )
		{
			// The model and container arguments are ignored, so every field gets the same sign.
			return "+";
		}

		public override string ToString ()
		{			
			return " + ";
		}
	}
	#endregion
}
