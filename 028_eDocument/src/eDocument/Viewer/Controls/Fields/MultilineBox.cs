/*
 * Turns the inherited text box into a multi-line text area. The area sits in the first cell of a
 * one-row borderless table, and the explanation link goes in a second cell. When a built-in
 * caption is shown and a positive MaxChars is set, a character-count label appears after the
 * caption. Client scripts are registered when the box is enabled and has a limit: an optional one
 * that truncates input, and a countdown. Construct creates the table, row and count label, so it
 * must run before CreateChildControls.
 */
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace eDocument.Viewer.Controls.Fields {
    /// <summary>
    /// Represents a multiline textbox on the form,
    /// </summary>
    internal class MultilineBox : TextBox {

        #region Properties
        // Html control for holding the controls inside
        HtmlTable table;

        //Html control for holding the table row
        HtmlTableRow tableRow;

        // label for holding the remaining chars
        HtmlGenericControl lblRemainingChars;
        #endregion

        #region Constructors

        public MultilineBox( eDocument.Viewer.Model.ViewerModel viewerModel )
            : base( viewerModel ) {
        }
        #endregion

        #region Construct
        public override void Construct( eDocument.Controls.Field coreField ) {
            base.Construct( coreField );

            // The cast throws InvalidCastException if the core field is not a MultilineBox.
            eDocument.Controls.MultilineBox coreMultilineBox = ( eDocument.Controls.MultilineBox )coreField;

            txtTextBox.Rows = coreMultilineBox.Rows;
            txtTextBox.Columns = coreMultilineBox.Columns;

            txtTextBox.EnableViewState = this.EnableViewState;
            txtTextBox.TextMode = TextBoxMode.MultiLine;

            // With no width on the core box, both the Unit and any inline WIDTH style are cleared,
            // so no fixed width is rendered.
            if ( !( ( eDocument.Controls.TextBox )coreMultilineBox ).Width.HasValue ) {
                txtTextBox.Width = Unit.Empty;
                txtTextBox.Style.Remove( "WIDTH" );
            } else {
                txtTextBox.Width = ( Unit )( ( eDocument.Controls.TextBox )coreMultilineBox ).Width.Value;
            }

            //initiate the Html controls
            tableRow = new HtmlTableRow();
            table = new HtmlTable();
            table.CellPadding = 0;
            table.CellSpacing = 0;
            table.Border = 0;
            table.Rows.Add( tableRow );

            lblRemainingChars = new HtmlGenericControl();
            lblRemainingChars.ID = "charCount";
        }
        #endregion

        protected override void CreateChildControls() {
            eDocument.Controls.MultilineBox coreMultilineBox = ( eDocument.Controls.MultilineBox )this.CoreInputField;
            // The count label is only added inside the caption block, so it never shows without
            // the built-in caption.
            if ( CoreInputField.ShowBuiltInCaption ) {
                this.Controls.Add( lblLabel );
                //if you have a limit on maxnumber of characters, add the charcount label
                if ( coreMultilineBox.MaxChars > 0 ) {
                    this.Controls.Add( new LiteralControl( "&nbsp;" ) );
                    this.Controls.Add( lblRemainingChars );
                    // Example: MaxChars 100 with 120 characters typed gives charsLeft -20, so the
                    // label gets the "error" class. The label text itself is formatted from the
                    // typed length and the maximum (120 and 100).
                    int? charsLeft = coreMultilineBox.MaxChars - txtTextBox.Text.Length;
                    bool negativeChars = charsLeft < 0 ? true : false;
                    string labelText = string.Format( eDocument.Viewer.Resources.TextProperties.ResourceManager.GetString( "MultilineBox_CharCount", this.ViewerModel.EffectiveUICulture ), txtTextBox.Text.Length, coreMultilineBox.MaxChars );
                    lblRemainingChars.InnerText = labelText;
                    lblRemainingChars.Attributes[ "class" ] = negativeChars ? "error" : string.Empty;
                }

                this.Controls.Add( new LiteralControl( "<br/>" ) );
            }


            // The text box cell goes in first; AddExplanationLink then adds its cell after it in
            // the same row.
            HtmlTableCell tableCell = new HtmlTableCell();
            tableCell.Controls.Add( txtTextBox );
            tableRow.Cells.Add( tableCell );

            AddExplanationLink();

            this.Controls.Add( table );
            if ( !this.coreField.UseRelativePositioning ) {
                this.Style.Add( "POSITION", "absolute" );
            }
            txtTextBox.Style.Add( "text-align", ( ( eDocument.Controls.TextBox )this.coreField ).InputTextAlignment );

            // A disabled box gets a WhiteSmoke background and none of the limiting or counting
            // scripts.
            txtTextBox.Enabled = EvaluateEnabled();

            if ( txtTextBox.Enabled ) {
                // Scripts apply when MaxChars is neither null nor -1. This test differs from the
                // MaxChars > 0 test above, so a limit of 0 registers scripts but adds no count
                // label.
                if ( coreMultilineBox.MaxChars != null && coreMultilineBox.MaxChars != -1 ) {
                    if ( coreMultilineBox.UseJavascriptToLimitInput ) {
                        // RegisterClientScriptBlock ignores repeats of the same type and key, so
                        // this helper is emitted once per page however many boxes use it.
                        this.Page.ClientScript.RegisterClientScriptBlock( this.GetType(), "____limittextareatext",
                        "<script language='javascript' type='text/javascript'>\n" +
                        "function eDocumentViewerLimitTextAreaInput(limitField, limitNum)\n" +
                        "{\n" +
                        "\tif(limitField.value.length > limitNum)\n" +
                        "\t{\n" +
                        "\t\tlimitField.value = limitField.value.substring(0, limitNum);\n" +
                        "\t}\n" +
                        "\t}\n" +
                        "</script>" );

                        string javaScriptFunction = eDocument.Viewer.Model.JavaScriptRepository.GetLimitTextAreaTextFunction( this.txtTextBox.ClientID, coreMultilineBox.MaxChars.Value );
                        // The += appends to any handler already on the attribute, and null plus a
                        // string is just the string. Both oninput and onpropertychange are set so
                        // either event fires the limit.
                        this.txtTextBox.Attributes[ "oninput" ] += javaScriptFunction + ";";
                        this.txtTextBox.Attributes[ "onpropertychange" ] += javaScriptFunction + ";";
                    }

                    // The countdown script is built from the same resource string as the label
                    // text, but using the core model's culture name.
                    string limitTextAreaScript = eDocument.Viewer.Model.JavaScriptRepository.GetCountdownTextAreaFunction( eDocument.Viewer.Resources.TextProperties.ResourceManager.GetString( "MultilineBox_CharCount", new System.Globalization.CultureInfo( this.ViewerModel.ViewerContext.CoreModel.EffectiveUICulture ) ) );
                    this.Page.ClientScript.RegisterClientScriptBlock( this.GetType(), "____countdowntextareatext", limitTextAreaScript );

                    // Added after the limit call, so when truncation is on it runs before the
                    // count in the same handler.
                    this.txtTextBox.Attributes[ "oninput" ] += string.Format( "javascript:textAreaCount({0}, {1}, {2});", this.txtTextBox.ClientID, coreMultilineBox.MaxChars, "'" + this.lblRemainingChars.ClientID + "'" );
                    this.txtTextBox.Attributes[ "onpropertychange" ] += string.Format( "javascript:textAreaCount({0}, {1}, {2});", this.txtTextBox.ClientID, coreMultilineBox.MaxChars, "'" + this.lblRemainingChars.ClientID + "'" );
                }
            } else {
                txtTextBox.Style.Add( "background-color", "WhiteSmoke" );
            }
        }

        /// <summary>
        /// Puts the explanation link in a top-aligned cell of the table row; nothing is added when
        /// there is no link.
        /// </summary>
        protected override void AddExplanationLink() {
            if ( lnkExplanationLink != null ) {
                HtmlTableCell td = new HtmlTableCell();
                td.Controls.Add( lnkExplanationLink );
                td.VAlign = "top";
                tableRow.Cells.Add( td );
            }
        }
    }
}
