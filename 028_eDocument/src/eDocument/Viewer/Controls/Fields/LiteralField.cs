/*
 * Writes the core field's Caption into a Literal as raw markup, with no wrapping control and no
 * value. It is absolutely positioned unless the core field uses relative positioning. The Literal
 * is created in Construct, which must come before CreateChildControls.
 */
using System.Web.UI.WebControls;

namespace eDocument.Viewer.Controls.Fields {
    /// <summary>
    /// Represents a field on a form
    /// </summary>
    internal sealed class LiteralField : Field {

        #region Fields
        Literal literal;

        #endregion

        #region Properties

        public override string StringValue {
            get { return ""; }
            set { }
        }

        #endregion

        #region Constructors
        public LiteralField( eDocument.Viewer.Model.ViewerModel viewerModel )
            : base( viewerModel ) {
        }

        #endregion

        #region Construct
        public override void Construct( eDocument.Controls.Field coreField ) {
            base.Construct( coreField );
            // The cast throws InvalidCastException if the core field is not a LiteralField.
            eDocument.Controls.LiteralField coreLiteralField = ( eDocument.Controls.LiteralField )coreField;

            literal = new Literal();
            literal.Text = this.coreField.Caption;
        }
        #endregion

        #region CreateChildControls
        protected override void CreateChildControls() {
            this.Controls.Add( literal );
            if ( !this.coreField.UseRelativePositioning ) {
                this.Style.Add( "POSITION", "absolute" );
            }
        }
        #endregion
    }
}
