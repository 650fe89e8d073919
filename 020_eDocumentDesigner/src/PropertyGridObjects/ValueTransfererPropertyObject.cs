/*
 * Property-grid adapter for a value transferer, exposing the source field, destination field,
 * transfer type and an enabled switch. It derives directly from BasePropertyGridObject and reads
 * its core through CoreObject rather than CoreField. It offers no setter for that core reference,
 * so the adapter stays bound to the object given at construction.
 */
using System.ComponentModel;
using System.Web.UI;
using eDocument.Controls;
using eDocument.Designer.Controls;
using eDocument.Designer.Views.Editors;
using ValueTransferer = eDocument.Controls.ValueTransferer;

namespace eDocument.Designer.PropertyGridObjects
{
    public class ValueTransfererPropertyObject : BasePropertyGridObject
    {
        [Editor(typeof(SmartChooseFieldEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [Category("Verdioverføring")]
        public Field SourceField
        {
            // Same Field and IInput casts as the validators: the setter throws
            // InvalidCastException if the chosen Field does not implement IInput, and null passes
            // through.
            get { return (Field) CoreValueTransferer.SourceField; }
            set {  CoreValueTransferer.SourceField = (IInput) value;}
        }

        [Editor(typeof(SmartChooseFieldEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [Category("Verdioverføring")]
        public Field DestinationField
        {
            get { return (Field)CoreValueTransferer.DestinationField; }
            set { CoreValueTransferer.DestinationField = (IInput) value;}
        }

        [Category("Verdioverføring")]
        public ValueTransferer.TransferType Type

        {
            get { return CoreValueTransferer.Type; }
            set { CoreValueTransferer.Type = value;}
        }

        [Category("Pretufylling")]
        public bool IsExecutableEnabled
        {
            // The grid shows the inverse of the core's IsExecutableDisabled; setting true stores
            // false.
            get { return !CoreValueTransferer.IsExecutableDisabled; }
            set { CoreValueTransferer.IsExecutableDisabled = !value;}
        }


        private ValueTransferer CoreValueTransferer
        {
            // Throws InvalidCastException if CoreObject is not a ValueTransferer.
            get { return (ValueTransferer) CoreObject; }
        }

        /// <summary>
        /// The constructor passes both arguments to the base and adds no state.
        /// </summary>
        public ValueTransfererPropertyObject(Field coreField, Controls.Control userControl) : base(coreField, userControl){}
    }
}
