/*
 * Adds a currency box's Precision to the number-box property grid view, reading and writing it on
 * the core object cast to CurrencyBox.
 */
using eDocument.Controls;
using System.ComponentModel;

namespace eDocument.Designer.PropertyGridObjects
{
    public class CurrencyBoxPropertyObject : NumberBoxPropertyObject
    {
        /// <summary>
        /// Casts on each access, so Precision throws InvalidCastException if the core object is not
        /// a CurrencyBox.
        /// </summary>
        private CurrencyBox CoreCurrencyBox
        {
            get { return (CurrencyBox)this.CoreObject; }
            set { this.CoreObject = value; }
        }

        [Category("Datavalg")]
        public int Precision
        {
            get
            {
                return this.CoreCurrencyBox.Precision;
            }
            set
            {
                // Any int is passed through unchecked, negative values included.
                this.CoreCurrencyBox.Precision = value;
            }
        }

        [Browsable(false)]
        public string FormatString { get; set; }

        public CurrencyBoxPropertyObject(Field coreField, Designer.Controls.Control designerControl)
            : base(coreField, designerControl)
        {
        }
    }
}
