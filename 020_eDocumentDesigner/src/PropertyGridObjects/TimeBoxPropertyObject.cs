using System;
using System.ComponentModel;
using System.Web.UI;
using eDocument.Controls;
using eDocument.Designer.Controls;
using eDocument.Designer.Views.Editors;
using TimeBox = eDocument.Controls.TimeBox;

namespace eDocument.Designer.PropertyGridObjects
{
    /// <summary>
    /// Propertiesen til et TimeBox-objekt.
    /// </summary>
    [Obsolete("Use DateBox, set DateFormat to 't' - Short time.")]
    public class TimeBoxPropertyObject : StrictTextBoxGridObject
    {
        #region TimeBox-properties
        /// <summary>
        /// Separatorer mellom time og minutt i TimeBoxen.
        /// </summary>
        [Category("Klokkeslett")]
        public string Seperator
        {
            // The grid property is spelled Seperator, while the core property it maps to is
            // Separator; renaming the grid property changes what the grid shows.
            get { return CoreTimeBox.Separator; }
            set { CoreTimeBox.Separator = value; }
        }
        #endregion
        #region Static properties
        // ReSharper disable once InconsistentNaming
        /// <summary>
        /// Kjernen til TimeBoxen.
        /// </summary>
        [Browsable(false)]
        public TimeBox CoreTimeBox
        {
            // Typed view of CoreField; it throws if the wrapped field is not a TimeBox.
            get { return (TimeBox)CoreField; }
            set { CoreField = value; }
        }
        #endregion
        /// <summary>
        /// Lager en ny PropertyGridObjekt av en TimeBox og tildeler den verdiene som eksisterer ved propertyGridObjektets opprettelse.
        /// </summary>
        /// <param name="coreField">Input Field som oppdateres ved propertygridendring og der propertygriddata hentests fra.</param>
        public TimeBoxPropertyObject(Field coreField, eDocument.Designer.Controls.Control designerControl) : base(coreField, designerControl)
        {
        }
    }
}
