/*
 * Puts a regular-expression box's pattern and its RegexOptions flags in the property grid,
 * forwarding both to the core control. The class has the same name as the core control type, so
 * that type is written with its full namespace here.
 */
using eDocument.Controls;
using System;
using System.ComponentModel;
using System.Text.RegularExpressions;

namespace eDocument.Designer.PropertyGridObjects {
    public class RegularExpressionBox : StrictTextBoxGridObject {
        [Category("Regulært uttrykk")]
        [Browsable(true)]
         public String Expression {
            get {
                return CoreRegularExpressionBox.Expression;
            }
            set {
                CoreRegularExpressionBox.Expression = value;
            }
        }
        [Category("Regulært uttrykk")]
        [Browsable(true)]
        public RegexOptions Options {
            set {
                CoreRegularExpressionBox.Options = value;
            }
            get {
                return CoreRegularExpressionBox.Options;
            }
        }
        /// <summary>
        /// Get-only typed view of CoreField. It throws InvalidCastException for any other field
        /// type.
        /// </summary>
        private eDocument.Controls.RegularExpressionBox CoreRegularExpressionBox {
            get {
                return (eDocument.Controls.RegularExpressionBox)CoreField;
            }
        }
        public RegularExpressionBox(Field coreField, Controls.Control designerControl)
            : base(coreField, designerControl) {
        }
    }
}
