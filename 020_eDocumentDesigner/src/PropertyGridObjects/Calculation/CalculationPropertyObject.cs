/*
 * Property-grid adapter for a calculation field. Each browsable property reads and writes straight
 * through to the core Calculation held in CoreField, so there is no separate copy to keep in step.
 * Inherited caption-font, visibility, logged-in visibility and query-string properties are
 * overridden only to hide them from the grid. A Caption edit calls DesignerObject.UpdateObject so
 * the designer view is redrawn; edits to precision, absolute, delay, output fields and calculation
 * units do not trigger that refresh. OutputFields converts between the core's untyped list and the
 * designer's FieldCollection in both directions.
 */
using System.Collections;
using System.ComponentModel;
using System.Drawing.Design;
using eDocument.Controls;
using eDocument.Controls.Calculation;
using eDocument.Designer.Controls;
using eDocument.Designer.Views.Editors;
using JavaScriptLogic = eDocument.Controls.JavaScriptLogic;

namespace eDocument.Designer.PropertyGridObjects.Calculation
{
    /// <summary>
    /// Propertiesen til et Calulation-objekt.
    /// </summary>
    public class CalculationPropertyObject : JavaScriptLogicPropertyObject
    {
        #region Utseende -Properties
        [Editor(typeof(StringUITypeEditor), typeof(UITypeEditor))]
        [Category("Utseende")]
        public string Caption
        {
            get { return ((Field)CoreCalculation).Caption; }
            // UpdateObject runs after the caption is written, so the refreshed view already shows
            // the new value.
            set { ((Field) CoreCalculation).Caption = value;
                DesignerObject.UpdateObject();
            }
        }
        #endregion
        #region Kalkulasjon - Properties
        [Category("Kalkulasjon")]
        public int Precision
        {
            // No range check is made here; the integer goes to the core unchanged.
            get { return CoreCalculation.Precision; }
            set { CoreCalculation.Precision = value; }
        }

        [Category("Kalkulasjon")]
        public bool Absolute
        {
            get
            {
                return CoreCalculation.Absolute;
            }

            set
            {
                CoreCalculation.Absolute = value;
            }
        }
        #endregion
        #region Obsolete Properties
        /// <summary>
        /// These overrides only add Browsable(false); their accessors delegate to base, so the
        /// values still persist and can be set from code.
        /// </summary>
        [Browsable(false)]
        public override bool IsHidden
        {
            get { return base.IsHidden; }
            set { base.IsHidden = value; }
        }

        [Browsable(false)]
        public override bool CaptionFontItalic
        {
            get { return base.CaptionFontItalic; }
            set { base.CaptionFontItalic = value; }
        }

        [Browsable(false)]
        public override bool CaptionFontUnderline
        {
            get { return base.CaptionFontUnderline; }
            set { base.CaptionFontUnderline = value; }
        }

        [Browsable(false)]
        public override bool CaptionFontBold
        {
            get { return base.CaptionFontBold; }
            set { base.CaptionFontBold = value; }
        }

        [Browsable(false)]
        public override FontUnit CaptionFontSize
        {
            get { return base.CaptionFontSize; }
            set { base.CaptionFontSize = value; }
        }

        [Browsable(false)]
        public override bool IsHiddenWhenUserIsLoggedIn
        {
            get { return base.IsHiddenWhenUserIsLoggedIn; }
            set { base.IsHiddenWhenUserIsLoggedIn = value; }
        }

        [Browsable(false)]
        public override string RetrieveValueFromQueryStringParameter
        {
            get { return base.RetrieveValueFromQueryStringParameter; }
            set { base.RetrieveValueFromQueryStringParameter = value; }
        }

        #endregion

        /// <summary>
        /// Hvilke felter som skal gjennomføre kalkuleringen.
        /// </summary>
        [Browsable(false)]
        public JavaScriptLogic Fields { get { return CoreCalculation; } }

        /// <summary>
        /// Om kalkulasjonen skal vente med å kalkulere til brukeren har klikket utenfor scriptets input-felt.
        /// </summary>
        [Category("Kalkulasjon")]
        public bool DelayCalculation
        {
            get { return CoreCalculation.DelayCalculation; }
            set { CoreCalculation.DelayCalculation = value; }
        }

        /// <summary>
        /// The Editor attribute names the picker the grid opens for this collection.
        /// </summary>
        [Editor(typeof(ChooseFieldsOnCurrentAndAfterAllInputIncDataGridUITypeEditor), typeof(UITypeEditor))]
        [Category("Kalkulasjon")]
        public DOM.FieldCollection OutputFields
        {
            get
            {
                // A new collection is built on each read, so adding to the returned collection
                // does not change the core; assign through the setter instead. Items that are not
                // a Field are skipped, e.g. a core list of [Field A, another object, Field B]
                // yields [A, B].
                DOM.FieldCollection ret = new DOM.FieldCollection();
                foreach (var c in ((JavaScriptLogic) CoreCalculation).OutputFields)
                {
                    if (c is Field)
                    {
                        ret.Add((Field)c);
                    }
                }
                return ret;
            }
            set
            {
                // The setter replaces the core list with a fresh ArrayList. A null value throws
                // NullReferenceException, and an element that is not a Field throws
                // InvalidCastException in the foreach.
                ArrayList ret = new ArrayList();
                foreach (Field c in value)
                {
                    ret.Add(c);
                }
                ((JavaScriptLogic) CoreCalculation).OutputFields = ret;
            }
        }

        /// <summary>
        /// Utrykket som skal evaluereres med konstant inn-utdata som resultatet skal skrives til.
        /// </summary>
        [Editor(typeof(CalculationUITypeEditor), typeof(UITypeEditor))]
        [Category("Kalkulasjon")]
        public ArrayList CalulationUnits
        {
            // This returns the core's own ArrayList reference, so an editor that changes the list
            // in place changes the core directly.
            get { return CoreCalculation.CalculationUnits; }
            set { CoreCalculation.CalculationUnits = value; }
        }


        #region Static properties
        // ReSharper disable once InconsistentNaming
        /// <summary>
        /// Kjernen til kalkulasjons control.
        /// </summary>
        private eDocument.Controls.Calculation.Calculation CoreCalculation
        {
            // Throws InvalidCastException if CoreField is not a Calculation; the setter replaces
            // CoreField itself.
            get { return (eDocument.Controls.Calculation.Calculation) CoreField; }
            set { CoreField = value; }
        }
        #endregion

        /// <summary>
        /// Initierer et PropertyGridObject til en Calculation med utgangspunkt i et Calculation objkt.
        /// </summary>
        public CalculationPropertyObject(Field coreField, Controls.Control userControl) : base(coreField, userControl)
        {
        }
    }
}
