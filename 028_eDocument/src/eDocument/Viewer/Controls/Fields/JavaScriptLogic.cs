using System.Collections;
using System.Text.RegularExpressions;
using System.Web.UI.WebControls;

namespace eDocument.Viewer.Controls.Fields {
    /// <summary>
    /// Represents a field on a form
    /// </summary>
    internal class JavaScriptLogic : Field {

        #region Fields
        private ArrayList sourceViewerFields;
        private ArrayList outputViewerFields;
        private bool _isDataGridFooterCalculation;
        #endregion

        #region Properties

        public ArrayList SourceViewerFields {
            get { return sourceViewerFields; }
            set { sourceViewerFields = value; }
        }

        public ArrayList OutputViewerFields {
            get { return outputViewerFields; }
            set { outputViewerFields = value; }
        }

        public eDocument.Controls.IJavaScriptLogic CoreJavaScriptLogic {
            get { return ( eDocument.Controls.IJavaScriptLogic )coreField; }
        }

        public override string StringValue {
            get { return ""; }
            set { }
        }

        public bool IsDataGridFooterCalculation {
            get { return _isDataGridFooterCalculation; }
            set { this._isDataGridFooterCalculation = value; }
        }

        #endregion

        public JavaScriptLogic( eDocument.Viewer.Model.ViewerModel viewerModel )
            : base( viewerModel ) {
            sourceViewerFields = new ArrayList();
            outputViewerFields = new ArrayList();
        }

        #region Construct
        public override void Construct( eDocument.Controls.Field coreField ) {
            this.coreField = coreField;
            this.ID = this.CoreField.Id;
        }
        #endregion

        // When adding panels to the page.Controls, the add order is crucial for javascript calculation fields to work.
        // The calculation field script must come at the end for the first panel, and at the top for second and further panels.
        #region CreateChildControls
        protected override void CreateChildControls() {
            // Nothing is emitted unless the logic has at least one source and one output field.
            if ( this.sourceViewerFields.Count == 0 || this.outputViewerFields.Count == 0 ) {
                return;
            }

            if ( !CoreJavaScriptLogic.CanGenerate ) {
                return;
            }

            string beforeScript = "<script language='javascript' type='text/javascript'>";
            string afterScript = "</script>";

            string containerClientID = null;
            string middleScript = null;

            //The contained in a Panel field is child of the section
            if ( this.ParentFieldContainer is Section ) {
                containerClientID = this.ViewerModel.ViewerSection.ClientID;
                middleScript = Regex.Unescape( CoreJavaScriptLogic.GenerateJavaScript( containerClientID, "Hide",
                    this.ViewerModel.ViewerContext.CoreModel, this.ContainerIdentificator, false, false ) );
            }
            //the caller is in a datagrid
            else if ( this.ParentFieldContainer is DataGrid ) {
                if ( !IsDataGridFooterCalculation ) {
                    // Each datagrid row gets its own container ID by suffixing the grid client ID
                    // with the row identifier, so scripts for different rows do not clash.
                    containerClientID = this.ParentFieldContainer.ClientID + "_" + this.ContainerIdentificator.OuterGuid;
                    middleScript = Regex.Unescape( CoreJavaScriptLogic.GenerateJavaScript( containerClientID, "Hide",
                        this.ViewerModel.ViewerContext.CoreModel, this.ContainerIdentificator, true, true ) );
                } else {
                    //Here we need the dataGrid setting footer as the container
                    //since its called from the service, not the collapsed childControls
                    containerClientID = this.ParentFieldContainer.ClientID;
                    middleScript = Regex.Unescape( CoreJavaScriptLogic.GenerateJavaScript( containerClientID, "Hide",
                        this.ViewerModel.ViewerContext.CoreModel, this.ContainerIdentificator, true, true ) );
                }
            }
            //the caller is in a Panel
            else if ( this.ParentFieldContainer is Panel ) {
                containerClientID = this.ParentFieldContainer.ClientID;
                middleScript = Regex.Unescape( CoreJavaScriptLogic.GenerateJavaScript( containerClientID, "Hide",
                    this.ViewerModel.ViewerContext.CoreModel, this.ContainerIdentificator, true, true ) );
            }

            // Keyed by function name, so the same function is registered only once per page even
            // when several controls share it.
            this.Page.ClientScript.RegisterClientScriptBlock( this.GetType(),
                this.CoreJavaScriptLogic.GetJavaScriptFunctionName( this.ContainerIdentificator ), beforeScript + middleScript + afterScript );

            // Helpers are keyed by the logic type, so one copy is emitted for all calculations of
            // that type.
            this.Page.ClientScript.RegisterClientScriptBlock( this.GetType(),
                "helper_" + this.CoreJavaScriptLogic.GetType().ToString(), beforeScript + this.CoreJavaScriptLogic.JavaScriptHelpers + afterScript );

            //if you are an calculationx then Invoke on Startup
            if ( this.CoreJavaScriptLogic.InvokeAtStartup ) {
                // Calls the function once at startup, so outputs show correct values before the
                // user edits anything.
                this.Page.ClientScript.RegisterStartupScript( this.GetType(), "invoke_calculation_" + this.CoreJavaScriptLogic.GetJavaScriptFunctionName( this.ContainerIdentificator ),
                    beforeScript + this.CoreJavaScriptLogic.GetJavaScriptFunctionName( this.ContainerIdentificator ) + afterScript );
            }
        }
        #endregion

        #region PostProcess
        public virtual void PostProcess( Section viewerSection ) { }
        #endregion
    }
}
