/*
 * Puts number-box settings in the property grid, on top of the strict text box properties. Each
 * value forwards straight to the core NumberBox. Every property reads and writes through
 * CoreNumberBox, so nothing is cached here.
 */
using System.ComponentModel;
using System.Drawing.Design;
using eDocument.Designer.Views.Editors;
using eDocument.Controls;

namespace eDocument.Designer.PropertyGridObjects{
    public class NumberBoxPropertyObject : StrictTextBoxGridObject{
        /// <summary>
        /// Casts CoreObject on each access and throws InvalidCastException if the core object is
        /// not a NumberBox.
        /// </summary>
        private eDocument.Controls.NumberBox CoreNumberBox{
            get { return (eDocument.Controls.NumberBox)this.CoreObject; }
            set { this.CoreObject = value; }
        }

        /// <summary>
        /// MinValue and MaxValue are nullable and forwarded unchanged. Nothing here checks that
        /// MinValue is not above MaxValue.
        /// </summary>
        [Category("Tallverdi")]
        public double? MinValue {
            get { return this.CoreNumberBox.MinValue; }
            set { this.CoreNumberBox.MinValue = value; }
        }

        [Category("Tallverdi")]
        public double? MaxValue {
            get { return this.CoreNumberBox.MaxValue; }
            set { this.CoreNumberBox.MaxValue = value; }
        }

        [Category("Heltall")]
        public string FormatString{
            get { return this.CoreNumberBox.FormatString; }
            set { this.CoreNumberBox.FormatString = value; }
        }

        [Category("Utseende")]
        public bool IsSumStyling
        {
            get { return this.CoreNumberBox.IsSumStyling; }
            set { this.CoreNumberBox.IsSumStyling = value; }
        }

        /// <summary>
        /// Shown in the grid as InvalidNumberValue but stored in the core field's
        /// MessageIncorrectInputRange, so a search for either name should include the other.
        /// </summary>
        [Category("Feilmeldinger")]
        public string InvalidNumberValue
        {
            get { return this.CoreNumberBox.MessageIncorrectInputRange; }
            set { this.CoreNumberBox.MessageIncorrectInputRange = value; }
        }

        [Category("Feilmeldinger")]
        public string MessageNullDivision
        {
            get { return this.CoreNumberBox.MessageNullDivision; }
            set { this.CoreNumberBox.MessageNullDivision = value; }
        }

        [Category("Datavalg")]
        public bool IsPayment
        {
            get { return this.CoreNumberBox.IsPayment; }
            set { this.CoreNumberBox.IsPayment = value; }
        }

        [Category("Datavalg")]
        public bool ValidateInfinityOnCurrentPage
        {
            get { return this.CoreNumberBox.ValidateInfinityOnCurrentPage; }
            set { this.CoreNumberBox.ValidateInfinityOnCurrentPage = value; }
        }
        /// <summary>
        /// Adds no state; both arguments go to the strict text box base.
        /// </summary>
        public NumberBoxPropertyObject(eDocument.Controls.Field coreField, eDocument.Designer.Controls.Control designerControl) : base(coreField, designerControl)  {}
    }
}
