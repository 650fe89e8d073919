/*
 * Shows a core link label as a HyperLink that opens its Url in a new window (target _blank). Line
 * breaks in the caption become HTML breaks, and caption font settings are copied when present.
 * Construct creates the link, so it must run before CreateChildControls adds it.
 */
using System;
using System.Web.UI.WebControls;

namespace eDocument.Viewer.Controls.Fields {
    /// <summary>
    /// Represents a field on a form
    /// </summary>
    internal class LinkLabel : Field {

        #region Fields
        HyperLink lnkLink;

        #endregion

        #region Properties

        /// <summary>
        /// The link holds no value, so reads give an empty string and writes are dropped.
        /// </summary>
        public override string StringValue {
            get { return ""; }
            set { }
        }

        #endregion

        #region Constructors
        public LinkLabel( eDocument.Viewer.Model.ViewerModel viewerModel )
            : base( viewerModel ) {
        }

        #endregion

        #region Construct
        public override void Construct( eDocument.Controls.Field field ) {
            base.Construct( field );

            // The cast throws InvalidCastException if the core field is not a LinkLabel.
            eDocument.Controls.LinkLabel coreLinkLabel = ( eDocument.Controls.LinkLabel )field;

            lnkLink = new HyperLink();
            lnkLink.Text = coreLinkLabel.Caption;

            //Using the form <linebreak>
            if ( lnkLink.Text != null ) lnkLink.Text = lnkLink.Text.Replace( "\n", "<br/>" );

            lnkLink.ID = coreLinkLabel.InnerGuid;
            lnkLink.NavigateUrl = coreLinkLabel.Url;
            lnkLink.Target = "_blank";

            // The font is copied only when a caption font is set; otherwise the HyperLink keeps
            // its defaults.
            if ( this.coreField.CaptionFont != null ) {
                lnkLink.Font.Bold = this.coreField.CaptionFont.Bold;
                lnkLink.Font.Italic = this.coreField.CaptionFont.Italic;
                lnkLink.Font.Underline = this.coreField.CaptionFont.Underline;
                lnkLink.Font.Size = this.coreField.CaptionFont.GetWebFontUnit();
            }
        }
        #endregion

        #region CreateChildControls
        protected override void CreateChildControls() {
            // Absolute positioning is used unless the core field asks for relative positioning.
            if ( !this.coreField.UseRelativePositioning ) {
                this.Style.Add( "POSITION", "absolute" );
            }

            this.Controls.Add( lnkLink );
        }
        #endregion
    }
}
