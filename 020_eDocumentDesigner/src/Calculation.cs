/*
 * Designer control for a calculation field. CoreCalculation views the shared CoreField as the core
 * calculation. setPropertyGridObject passes that object and this control to the property object
 * that the grid edits, and EnsureCoreField adds nothing to the base behaviour.
 */
using System.Windows.Forms;using eDocument.Controls.Calculation;using eDocument.Designer.PropertyGridObjects.Calculation; namespace eDocument.Designer.Controls.Calculation {
	/// <summary>
	/// Summary description for Calculation.
	/// </summary>
	public class Calculation : JavaScriptLogic
    {
        #region Properties

        private eDocument.Controls.Calculation.Calculation CoreCalculation
        {
            // The cast throws InvalidCastException when CoreField holds another field type, and
            // yields null while CoreField is null.
            get { return (eDocument.Controls.Calculation.Calculation)CoreField; }
            set { CoreField = value; }
        }

        #endregion

        #region Constructors

        public Calculation(): base()
        {

        }

        public Calculation(eDocument.Controls.Field coreField) : base(coreField)
        {
			
        }

        #endregion

        #region Overridden methods

        protected override void setPropertyGridObject()
        {
            this.PropertyGridObject = new CalculationPropertyObject(this.CoreCalculation, this);
        }

        protected override void EnsureCoreField()
        {
            base.EnsureCoreField();
        }
        #endregion
	}
}
