/*
 * Calculation control parallel to Calculation, but its property object is the
 * CalculationPropertyObject from the PropertyGridObjects namespace. Its EnsureCoreField is empty,
 * so this class creates no default core calculation, and UpdateControl defers to JavaScriptLogic.
 */
using System.Windows.Forms;namespace eDocument.Designer.Controls.Calculation
{
	/// <summary>
	/// Summary description for Calculation.
	/// </summary>
	public class OldCalculation : JavaScriptLogic
	{
		private eDocument.Controls.Calculation.Calculation CoreCalculation
		{
			get{return (eDocument.Controls.Calculation.Calculation)CoreField;}
			set{CoreField = value;}
		}

		public OldCalculation()
		{
						
		}

		public OldCalculation(eDocument.Controls.Field coreField) : base(coreField)
		{
			
		}

		protected override void setPropertyGridObject()
		{
			this.PropertyGridObject = new eDocument.Designer.PropertyGridObjects.CalculationPropertyObject(this.CoreCalculation, this);
		}

		protected override void EnsureCoreField()
		{
			//Not required
		}

		public override void UpdateControl()
		{
			base.UpdateControl();
		}
	}
}
