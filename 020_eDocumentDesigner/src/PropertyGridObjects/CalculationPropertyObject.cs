/*
 * Shows a calculation field's settings in the property grid, reusing the JavaScript logic view of
 * its base class. Every property acts on the core object cast to Calculation, and the Fields
 * override hands that same object to the grid as the JavaScriptLogic the base class exposes.
 */
using System.ComponentModel;
using eDocument.Controls;
using eDocument.Controls.Calculation;

namespace eDocument.Designer.PropertyGridObjects
{
    public class CalculationPropertyObject : JavaScriptLogicPropertyObject
    {
        /// <summary>
        /// Read-only override that returns the core calculation itself, which compiles only because
        /// Calculation is a JavaScriptLogic; there is no setter here.
        /// </summary>
        [Editor(typeof(Views.Editors.JavaScriptLogicUITypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [Category("Summering")]
        public override JavaScriptLogic Fields
        {
            get { return this.CoreCalculation;}
        }

        [Category("Summering")]
        public bool DelayCalculation
        {
            get { return this.CoreCalculation.DelayCalculation;}
            set { this.CoreCalculation.DelayCalculation = value;}
        }

        [Category("Summering")]
        public int Precision
        {
            // No range check here: any int, negative included, goes straight to the core
            // calculation.
            get { return this.CoreCalculation.Precision; }
            set { this.CoreCalculation.Precision = value; }
        }

        private eDocument.Controls.Calculation.Calculation CoreCalculation
        {
            get { return (eDocument.Controls.Calculation.Calculation) this.CoreObject; }
            set { this.CoreObject = value; }
        }

        public CalculationPropertyObject(Field coreField, Designer.Controls.Control designerControl) : base(coreField, designerControl)
        {
        }
    }
}
