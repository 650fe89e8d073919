/*
 * Base types for calculation parts. CalculationUnit requires each part to produce its own
 * expression text for a given model and container field. Operator narrows this to arithmetic
 * operators and exposes one static instance per sign, Add, Subtract, Divide and Multiply, for
 * callers to share.
 */
namespace eDocument.Controls.Calculation
{
	using System;
	using System.Xml.Serialization;

	using System.Windows.Forms;


	using eDocument.Core;
	using eDocument.Core.Model;

    using Newtonsoft.Json;

	#region Operator
	[Serializable]
	public abstract class Operator : CalculationUnit
	{
		protected Operator()
		{			
		}

		public static readonly AdditionOperator	Add			= new AdditionOperator();
		public static readonly SubtractionOperator Subtract	= new SubtractionOperator();
		public static readonly DivisionOperator	Divide		= new DivisionOperator();
		public static readonly MultiplicationOperator Multiply	= new MultiplicationOperator(); 
	}
	#endregion

	/// <summary>
	/// Beskrivelse av CalculationUnit.
	/// </summary>
	#region CalculationUnit

	[Serializable]
	public abstract class CalculationUnit : IeDocumentCoreObject, ICaptionable
	{
		#region Constructors

		public CalculationUnit()
		{}
		#endregion
		
		#region GetStringRepresentation
		public abstract string GetStringRepresentation( ICoreModel model, IFieldIdentificator containerIdentificator );
		#endregion
		
		public string Caption
		{
            // Caption is fixed to empty and the setter discards any value, so units satisfy
            // ICaptionable without storing text.
            get { return string.Empty; }
            set {}
		}
	}
	#endregion
}
