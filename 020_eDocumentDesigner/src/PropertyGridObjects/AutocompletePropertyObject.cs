/*
 * Lets the designer's property grid read and edit an autocomplete field's search settings. Every
 * property forwards straight to the core object cast to Autocomplete, so an edit lands on the
 * document model at once and nothing is cached here. All five properties share one grid category.
 * Source opens a custom UI type editor instead of the grid's default one.
 */
using System.ComponentModel;
using eDocument.Controls;

namespace eDocument.Designer.PropertyGridObjects
{
    public class AutocompletePropertyObject : TextBoxPropertyObject
    {
        public AutocompletePropertyObject(Field coreField, Designer.Controls.Control designerControl)
            : base(coreField, designerControl)
        {
        }

        [Category("Autocomplete egenskaper")]
        public int MinSearchLength
        {
            get { return this.CoreAutocomplete.MinSearchLength; }
            set { this.CoreAutocomplete.MinSearchLength = value; }
        }
        [Category("Autocomplete egenskaper")]
        public int MaxResultRows
        {
            get { return this.CoreAutocomplete.MaxResultRows; }
            set { this.CoreAutocomplete.MaxResultRows = value; }
        }
        [Category("Autocomplete egenskaper")]
        public bool AllowCustomText
        {
            get { return this.CoreAutocomplete.AllowCustomText; }
            set { this.CoreAutocomplete.AllowCustomText = value; }
        }
        [Category("Autocomplete egenskaper")]
        public string MessageSelectFromList
        {
            get { return this.CoreAutocomplete.MessageSelectFromList; }
            set { this.CoreAutocomplete.MessageSelectFromList = value; }
        }
        /// <summary>
        /// The grid opens AutocompleteSourceUITypeEditor for this value, and whatever that editor
        /// returns is assigned through the setter to the core object's AutocompleteSource.
        /// </summary>
        [Editor(typeof(Views.Editors.AutocompleteSourceUITypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [Category("Autocomplete egenskaper")]
        public AutocompleteSource Source
        {
            get { return this.CoreAutocomplete.AutocompleteSource; }
            set { this.CoreAutocomplete.AutocompleteSource = value; }
        }

        /// <summary>
        /// Casts on every access, so any property here throws InvalidCastException if the core
        /// object is not an Autocomplete. The setter replaces the core object shared with the base
        /// class.
        /// </summary>
        private Autocomplete CoreAutocomplete
        {
            get { return (Autocomplete)this.CoreObject; }
            set { this.CoreObject = value; }
        }
    }
}
