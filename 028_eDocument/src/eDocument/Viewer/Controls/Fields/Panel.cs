/*
 * Shows a panel as a caption, one PanelRowInstance control for each core row instance, and an
 * optional "add row" LinkButton. Construct builds these three pieces in order, and
 * CreateChildControls clears the control tree and rebuilds it from them. Add and delete both save
 * the section's values, change the rows in the core model, then run Construct and
 * CreateChildControls again and ask the section to update. Saving goes to each row instance. The
 * focus ID comes from the first row that reports one.
 */
using System;
using System.Collections;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Common.Logging;
using eDocument.Viewer.Model.Context;


namespace eDocument.Viewer.Controls.Fields {
    /// <summary>
    /// Represents a panel on a form which can be one of three things. 1, a templates for a repeated input set where all fields are input fields. 2, a group of template fields that changes shape depending on the input. And 3,  a continuous set of input that acts  upon  a single object and  which have no repeated factor.
    /// </summary>
    internal class Panel : InputField,
     IFieldContainer {

        #region Properties
        /// <summary>
        /// List containing the rows for this panel. since each row is contained in seperate panels.
        /// </summary>
        private ArrayList panelRows;

        /// <summary>
        /// Set once, from the first row that reports a focus ID. ConstructPanel does not reset it,
        /// so it keeps its value after a rebuild.
        /// </summary>
        private string uniqueFocusFieldID;

        /// <summary>
        /// Read by CanHaveFocus; the ViewerFields setter replaces the whole table.
        /// </summary>
        private System.Collections.Hashtable viewerFields;

        /// <summary>
        /// Stays null unless ConstructAddButton runs with EnableAdd set.
        /// </summary>
        private WebControl addButton;

        /// <summary>
        /// Starts as an empty panel; ConstructCaptionPanel replaces it only when a caption is shown
        /// and a label exists.
        /// </summary>
        private System.Web.UI.WebControls.WebControl captionPanel;

        /// <summary>
        /// if this is an inputpanel connected with a dynamic group, then child fields and the add button should be move down whenever
        /// a new row is added.
        /// </summary>
        private double _addButtonYPosition;

        private static readonly ILog log = LogManager.GetLogger( typeof( Panel ).FullName );
        #endregion

        #region Constructors
        /// <summary>
        /// The add button's vertical offset starts at 0 pixels.
        /// </summary>
        public Panel( eDocument.Viewer.Model.ViewerModel viewerModel )
            : base( viewerModel ) {
            viewerFields = new System.Collections.Hashtable();
            panelRows = new System.Collections.ArrayList();
            this.AddButtonYPosition = 0;

            captionPanel = new System.Web.UI.WebControls.Panel();
        }
        #endregion

        #region Properties
        /// <summary>
        /// A panel holds no value of its own; reads give an empty string and writes are dropped.
        /// </summary>
        public override string StringValue {
            get { return ""; }
            set { }
        }

        internal override string InnerCssClass {
            get { return string.Empty; }
            set {
                // Do nothing
                // Panels can not have a cssClass of its own.
                // all panels are containers for cssClasses of children.
            }
        }

        public override bool AutoPostBack {
            set { /*Ok, because field doesn't do anything...*/ }
        }

        /// <summary>
        /// Callers get null here, not an empty list.
        /// </summary>
        public override System.Collections.ArrayList InnerWebControls {
            get { return null; }
        }

        /// <summary>
        /// True as soon as any viewer field implements IFocusable; a null or empty table gives
        /// false.
        /// </summary>
        public override bool CanHaveFocus {
            get {
                if ( this.viewerFields != null && this.viewerFields.Count > 0 ) {
                    foreach ( Field field in this.viewerFields.Values ) {
                        if ( field is IFocusable )
                            return true;
                    }
                }
                return false;
            }
        }

        protected override string FocusFieldID {
            get { return this.ID; }
        }

        internal override string UniqueFocusFieldID {
            get { return this.uniqueFocusFieldID; }
        }

        /// <summary>
        /// Sets all Fieldinstances for this Panel. The input is a Hashtable of the Viewer Fields.
        /// </summary>
        /// <value></value>
        public System.Collections.Hashtable ViewerFields {
            set { this.viewerFields = value; }
            get { return this.viewerFields; }
        }

        public System.Collections.ArrayList PanelRows {
            get { return panelRows; }
        }

        public double AddButtonYPosition {
            get { return _addButtonYPosition; }
            set { this._addButtonYPosition = value; }
        }
        #endregion

        #region CreateChildControls
        /// <summary>
        /// Clearing first lets the add and delete handlers call this again without doubling
        /// controls. The caption, the rows and the add button follow in that order.
        /// </summary>
        protected override void CreateChildControls() {
            this.Controls.Clear();
            this.AddExplanationLink();
            eDocument.Controls.Panel corePanel = ( eDocument.Controls.Panel )this.CoreField;
            if ( CoreInputField.ShowBuiltInCaption ) this.Controls.Add( captionPanel );

            foreach ( WebControl pa in this.PanelRows ) this.Controls.Add( pa );

            // Needs Construct to have built addButton, which it does whenever EnableAdd is set.
            if ( corePanel.EnableAdd && this.EvaluateEnabled() ) this.Controls.Add( addButton );
        }

        #endregion

        #region Construct
        public override void Construct( eDocument.Controls.Field coreField ) {
            base.Construct( coreField );
            eDocument.Controls.Panel corePanel = ( eDocument.Controls.Panel )coreField;

            ConstructCaptionPanel( corePanel );
            ConstructPanel( corePanel );
            ConstructAddButton( corePanel );
        }

        private void ConstructCaptionPanel( eDocument.Controls.Panel corePanel ) {
            if ( CoreInputField.ShowBuiltInCaption ) {
                if ( this.lblLabel != null ) {
                    this.captionPanel = new System.Web.UI.WebControls.Panel();
                    this.captionPanel.Height = 20;
                    // The caption strip is fixed at 20 high and takes the panel's width.
                    this.captionPanel.Width = corePanel.Width;
                    this.captionPanel.Controls.Add( lblLabel );

                }
            }
        }

        /// <summary>
        /// Row numbers start at 1; three core row instances give rows numbered 1, 2 and 3. A null
        /// array leaves the panel with no rows.
        /// </summary>
        private void ConstructPanel( eDocument.Controls.Panel corePanel ) {
            // Nullstiller panelene.
            this.PanelRows.Clear();

            int intRowCount = 1;

            eDocument.Controls.PanelRowInstance[] panelRowInstances = corePanel.GetPanelRowInstances( this.ViewerModel.ViewerContext.CoreModel, ContainerIdentificator );
            if ( panelRowInstances != null ) {
                foreach ( eDocument.Controls.PanelRowInstance panelRowInstance in panelRowInstances ) {
                    System.Web.UI.WebControls.Panel panelRow = this.CreatePanelRow( corePanel, panelRowInstance, intRowCount );

                    this.PanelRows.Add( panelRow );
                    intRowCount++;
                }
            }
        }

        /// <summary>
        /// Should construct the fields and LiteralFields..
        /// </summary>
        /// <param name="corePanel"></param>
        /// <param name="panelRowInstance"></param>
        /// <param name="rowCount"></param>
        /// <returns></returns>
        private System.Web.UI.WebControls.Panel CreatePanelRow( eDocument.Controls.Panel corePanel, eDocument.Controls.PanelRowInstance panelRowInstance, int rowCount ) {
            // Each row is a PanelRowInstance viewer control, and its Delete event is routed to
            // this panel.
            PanelRowInstance panelRow = new PanelRowInstance( this.ViewerModel );
            panelRow.Construct( corePanel, this, panelRowInstance, rowCount );

            panelRow.Delete += new EventHandler( this.PanelRowInstance_Delete );

            // Setter uniqueFocusFieldID.
            if ( !ViewerContext.IsShowingSummaryPage || !ViewerContext.IsShowingSummaryPage ) {
                // The first row that reports a non-null focus ID wins; later rows do not overwrite
                // it.
                if ( this.uniqueFocusFieldID == null && panelRow.UniqueFocusFieldID != null ) {
                    this.uniqueFocusFieldID = panelRow.UniqueFocusFieldID;
                }
            }

            return panelRow;
        }

        private void ConstructAddButton( eDocument.Controls.Panel corePanel ) {
            if ( corePanel.EnableAdd ) {
                // Sjekker max rader.
                bool haveRows = false;
                // The button is enabled only below MaxRows. With MaxRows 5 and 5 rows it is shown
                // but disabled.
                if ( corePanel.GetPanelRowInstanceCount( this.ViewerModel.ViewerContext.CoreModel, ContainerIdentificator ) < corePanel.MaxRows ) {
                    haveRows = true;
                }

                // Henter default rad-tekst.
                string strAddRowText = corePanel.AddRowCaption;
                // With no caption set on the panel, the localized DataGrid_AddRowText is used.
                if ( strAddRowText == null )
                    strAddRowText = eDocument.Viewer.Resources.TextProperties.ResourceManager.GetString( "DataGrid_AddRowText", new System.Globalization.CultureInfo( this.ViewerModel.ViewerContext.CoreModel.EffectiveUICulture ) );

                LinkButton linkButton = new LinkButton();
                linkButton.Text = strAddRowText;
                linkButton.Click += new EventHandler( this.AddButton_Click );
                addButton = linkButton;

                // Placed absolutely at AddButtonYPosition pixels from the top.
                addButton.Style.Add( "TOP", this.AddButtonYPosition.ToString() + "px" );
                addButton.Style.Add( "POSITION", "absolute" );

                addButton.Enabled = haveRows;

            }
        }
        #endregion

        #region SaveValue
        /// <summary>
        /// Only entries that are PanelRowInstance controls are saved.
        /// </summary>
        public override void SaveValue() {
            for ( int i = 0; i < this.PanelRows.Count; i++ ) {
                PanelRowInstance panelRowInstance = this.PanelRows[ i ] as PanelRowInstance;
                if ( panelRowInstance != null ) {
                    panelRowInstance.SaveValue();
                }
            }
        }
        #endregion

        #region UpdateUniqueFocusFieldID
        /// <summary>
        /// Inserts "_" plus the core field Id right after the first match of the section ID.
        /// Example: "sec1_f2" in section "sec1" with Id "p" gives "sec1_p_f2". With no section, the
        /// input comes back unchanged.
        /// </summary>
        private string UpdateUniqueFieldID( string uniqueFieldID ) {
            if ( this.ViewerModel.ViewerSection != null ) {
                string this_ID = base.coreField.Id;
                string sectionID = this.ViewerModel.ViewerSection.ID;
                int length = sectionID.Length;
                int index = uniqueFieldID.IndexOf( sectionID );
                uniqueFieldID = uniqueFieldID.Insert( index + length, "_" + this_ID );
                return uniqueFieldID;
            } else {
                return uniqueFieldID;
            }
        }
        #endregion

        #region PanelRowInstance_Delete
        private void PanelRowInstance_Delete( object sender, EventArgs e ) {
            try {
                PanelRowInstance panelRowInstance = ( PanelRowInstance )sender;

                // The row is flagged before the section saves, so that save runs while it is
                // marked. The core row is then deleted by its RowIndex, and the panel is saved and
                // rebuilt.
                panelRowInstance.IsMarkedForDeletion = true;
                this.ViewerModel.ViewerSection.SaveValues();

                eDocument.Controls.Panel corePanel = ( eDocument.Controls.Panel )this.coreField;
                corePanel.DeleteRow( panelRowInstance.RowIndex, this.ViewerModel.ViewerContext.CoreModel, ContainerIdentificator );

                this.SaveValue();
                this.Construct( coreField );
                this.CreateChildControls();
                this.ViewerModel.ViewerSection.UpdateChildControls();
            } catch {
                RegisterException();
                throw;
            }
        }
        #endregion

        #region AddButton_Click

        /// <summary>
        /// Adds a new row to the panel.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AddButton_Click( object sender, System.EventArgs e ) {
            try {
                // Entered values are saved before the core row is added, then the panel is rebuilt
                // from the core model.
                this.ViewerModel.ViewerSection.SaveValues();

                eDocument.Controls.Panel corePanel = ( eDocument.Controls.Panel )this.coreField;
                string rowInstanceID = corePanel.AddRow( this.ViewerModel.ViewerContext.CoreModel, ContainerIdentificator );

                this.SaveValue();
                this.Construct( coreField );
                this.CreateChildControls();
                // Gives focus to the first input field of the new row
                eDocument.Controls.InputField lastNewField = null;
                // Focus goes to the first InputField in the core panel's field list, within the
                // new row named by rowInstanceID.
                if ( corePanel.Fields != null ) {
                    foreach ( eDocument.Controls.Field panelField in corePanel.Fields ) {
                        lastNewField = panelField as eDocument.Controls.InputField;
                        if ( lastNewField != null ) {
                            break;
                        }
                    }
                    if ( lastNewField != null ) {
                        this.ViewerModel.ViewerSection.GiveFocusToFieldWithID = lastNewField.InnerGuid;
                        this.ViewerModel.ViewerSection.GiveFocusToRowWithID = rowInstanceID;
                    }
                }

                // The section refresh comes after the focus targets are set, and applies both
                // changes.
                this.ViewerModel.ViewerSection.UpdateChildControls();
            } catch {
                // Any exception is registered and then rethrown.
                this.RegisterException();
                throw;
            }
        }
        #endregion
    }
}
