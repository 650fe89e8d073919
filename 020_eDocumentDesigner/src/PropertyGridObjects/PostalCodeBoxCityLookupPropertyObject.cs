/*
 * Adds city lookup settings to the postal code box grid object. These are the field that receives
 * the looked-up name and the text used when no city is found. Both forward straight to the core
 * PostalCodeBoxCityLookup control.
 */
using System.ComponentModel;
using eDocument.Controls;
using eDocument.Designer.Controls;
using eDocument.Designer.Views.Editors;
using System.Drawing.Design;


namespace eDocument.Designer.PropertyGridObjects{
    public class PostalCodeBoxCityLookupPropertyObject : PostalCodeBoxPropertyObject
    {
        /// <summary>
        /// Property that determines the field which is to be automatically updated with the by-name of 
        /// the postal code.
        /// </summary>
        [Category("Postnummeroppslag")]
        [EditorAttribute(typeof(ChooseFieldOnCurrentPropertyGridObjectUITypeEditor), typeof(UITypeEditor))]
        public eDocument.Controls.Field FieldToUpdate
        {
            get{
                return this.CorePostalCodeBoxCityLookup.FieldToUpdate;
            }
            // The chosen Field comes from the editor's list of fields on the current property grid
            // object, and the setter stores that reference on the core control.
            set{
                this.CorePostalCodeBoxCityLookup.FieldToUpdate = value;
            }
        }

        [Category("Postnummeroppslag")]
        public string CityNotFoundText
        {
            get { return this.CorePostalCodeBoxCityLookup.CityNotFoundText; }
            set { this.CorePostalCodeBoxCityLookup.CityNotFoundText = value; }
        }        
        /// <summary>
        /// Throws InvalidCastException if the core field is not a PostalCodeBoxCityLookup.
        /// </summary>
        private eDocument.Controls.PostalCodeBoxCityLookup CorePostalCodeBoxCityLookup
        {
            get { return (eDocument.Controls.PostalCodeBoxCityLookup)this.CoreField; }
            set { this.CoreField = value; }
        }
        public PostalCodeBoxCityLookupPropertyObject(eDocument.Controls.Field coreField, eDocument.Designer.Controls.Control designerControl)
            : base(coreField, designerControl)
        {}
    }
}
