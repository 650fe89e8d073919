/*
 * Connects a calculation to the input fields it depends on, so that their client-side events call
 * the calculation's generated JavaScript function. PostProcess runs after the section's viewer
 * fields exist. It first lets the base pass run. It then handles section fields that are sources
 * of this logic and have Show conditions, and hooks up the inputs of those conditions. Last, it
 * hooks up each field that feeds a calculation number, looked up either in the section or in the
 * parent data grid row. PostConstruct has the core calculation update its output fields, then runs
 * Construct again on the matching viewer fields.
 */
using System;
using System.Web.UI;

namespace eDocument.Viewer.Controls.Fields {
    /// <summary>
    /// Represents a field on a form
    /// </summary>
    internal class JavaScriptCalculationLogic : JavaScriptLogic,
        IPostConstruction {
        /// <summary>
        /// Only passes the viewer model to the base; CoreField is assigned later, by Construct.
        /// </summary>
        public JavaScriptCalculationLogic( eDocument.Viewer.Model.ViewerModel viewerModel )
            : base( viewerModel ) {
        }

        #region PostProcess
        public override void PostProcess( Section viewerSection ) {
            base.PostProcess( viewerSection );

            // A field is handled only when this logic's SourceFields contains its core field; the
            // fields whose attributes change are the inputs of that field's Show conditions.
            foreach ( Field viewerField in viewerSection.viewerFieldsWithConditions ) {
                // CoreField is assigned in Construct()
                if ( CoreJavaScriptLogic.SourceFields.Contains( viewerField.CoreField ) ) {
                    foreach ( eDocument.Controls.IConditionInput condition in System.Linq.Enumerable.SelectMany( viewerField.CoreField.GetConditions( eDocument.Core.Fluent.Conditionally.ConditionType.Show ), c => c.ConditionInputs ) ) {
                        eDocument.Controls.Field conditionCoreField = condition.ConditionField;

                        // the ViewerField corresponding to condition.ConditionField:
                        InputField conditionViewerField = ( InputField )viewerSection.viewerFields[ conditionCoreField.InnerGuid ];
                        // Hashtable returns null for a missing key, so an unknown InnerGuid gives
                        // null here and is skipped. An entry that is not an InputField makes the
                        // cast above throw.
                        if ( conditionViewerField != null ) {
                            foreach ( string event_Name in CoreJavaScriptLogic.JavaScriptEventNames ) {
                                // The name depends only on ContainerIdentificator, so every event
                                // name gets the same function.
                                string functionName = CoreJavaScriptLogic.GetJavaScriptFunctionName( this.ContainerIdentificator );
                                conditionViewerField.AddInnerAttribte( event_Name, functionName );
                            }
                        }
                    }
                }
            }

            // The cast throws InvalidCastException if the core field is not a Calculation.
            eDocument.Controls.Calculation.Calculation calculation = ( eDocument.Controls.Calculation.Calculation )CoreField;
            eDocument.Controls.Calculation.Number[] calculationNumbers = calculation.GetDependentCalculationUnitNumbers();
            foreach ( eDocument.Controls.Calculation.Number calculationNumber in calculationNumbers ) {
                // Gets the correct Field instance, for Rows in datagrid, data source
                // Field is a ViewerField, not yet updated with value


                Field inputField = null;
                InputField field;
                // Outside a data grid, the source field is found in the section by its InnerGuid.
                if ( !this.IsDataGridContained ) {
                    inputField = ( Field )viewerSection.ViewerFields[ calculationNumber.SourceField.InnerGuid ];
                } else {
                    // Inside a grid, the source field's position in the row template indexes this
                    // row's ViewerFields. With no parent row, inputField stays null and nothing is
                    // wired.
                    if ( this.ParentRowInstance != null ) {
                        int index = this.ParentRowInstance.CoreRowInstance.ParentDataGrid.RowTemplate.GetIndexOfField( calculationNumber.SourceField );
                        inputField = ( Field )this.ParentRowInstance.ViewerFields[ index ];
                    }
                }

                // Fields that are not InputFields are skipped by this as-cast.
                field = inputField as InputField;
                if ( field != null ) {
                    foreach ( string event_Name in CoreJavaScriptLogic.JavaScriptEventNames ) {
                        string functionName = CoreJavaScriptLogic.GetJavaScriptFunctionName( this.ContainerIdentificator );
                        // Uses InsertInnerAttribte, not the AddInnerAttribte used for condition
                        // inputs above.
                        field.InsertInnerAttribte( event_Name, functionName );
                    }
                }
            }
        }
        #endregion

        #region PostConstruct
        /// <summary>
        /// The core calculation must update the output fields before they are reconstructed.
        /// Entries that are not Fields are skipped.
        /// </summary>
        public void PostConstruct() {
            ( CoreJavaScriptLogic as eDocument.Controls.Calculation.Calculation ).UpdateOutputFields( ViewerModel.ViewerContext.CoreModel, null );
            if ( OutputViewerFields != null ) {
                for ( int i = 0; i < OutputViewerFields.Count; i++ ) {
                    Field viewerField = OutputViewerFields[ i ] as Field;

                    if ( viewerField != null ) {
                        viewerField.Construct( viewerField.CoreField );
                    }
                }
            }
        }
        #endregion
    }
}
