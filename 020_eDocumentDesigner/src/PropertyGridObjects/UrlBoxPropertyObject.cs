/*
 * Property-grid adapter for URL boxes. On top of the strict text box properties it inherits, it
 * adds a single setting, the System.UriKind stored on the core UrlBox, which is read and written
 * directly on the core field.
 */
using System;
using System.ComponentModel;
using eDocument.Controls;
using eDocument.Designer.Controls;
using eDocument.Designer.Views.Editors;
using UrlBox = eDocument.Controls.UrlBox;

namespace eDocument.Designer.PropertyGridObjects
{
    public class UrlBoxPropertyObject : DeepStrictTextBoxPropertyObject
    {
        [Category("URL")]
        public UriKind UriKind
        {
            get { return CoreUrlBox.UriKind; }
            set { CoreUrlBox.UriKind = value; }
        }

        #region Core access
        /// <summary>
        /// Public but hidden from the grid; throws InvalidCastException if CoreField holds another
        /// type.
        /// </summary>
        [Browsable(false)]
        public UrlBox CoreUrlBox
        {
            get { return (UrlBox) CoreField; }
            set { CoreField = value; }
        }
        #endregion

        public UrlBoxPropertyObject(Field coreField, Controls.Control userControl) : base(coreField, userControl)
        {
        }
    }
}
