/*
 * Edits one core text field through an ASP.NET text box. PreConstruct can copy a query-string
 * value into an empty core value. Construct then builds the inner box from the core field and
 * model value, setting tab index, autopostback, script attributes and, when a validator is
 * recorded for the field, the error class. CreateChildControls assembles the caption, box and
 * explanation link, wrapping the box in an UpdatePanel triggered by a prefill source or key field
 * unless AJAX is off, then applies dependent integration values and enabled state. SaveValue
 * writes the trimmed text back to the core model, and an autopostback change saves and rebuilds
 * the whole section.
 */
using System;
using System.Web;
using System.Web.UI;
using Common.Logging;
using eDocument.Core.Model;
using eDocument.Viewer.Model;

namespace eDocument.Viewer.Controls.Fields {
	
	/// <summary>
	/// Summary description for TextBox.
	/// </summary>
	internal class TextBox: InputField, INamingContainer{
		private static ILog log = LogManager.GetLogger(typeof(TextBox).FullName);

		/// <summary>
		/// Null until Construct. The getters and StringValue check for that, but
		/// CreateChildControls, SaveValue and ReloadValue expect the box to be built.
		/// </summary>
		protected System.Web.UI.WebControls.TextBox txtTextBox;

		/// <summary>
		/// Reads null and ignores writes while the inner box has not been built.
		/// </summary>
		internal override string InnerCssClass {
			get {
				string innerCssClass = null;
				if(InnerTextBox != null) {
					innerCssClass = InnerTextBox.CssClass;
				}
				return innerCssClass;
			}
			set {
				if(InnerTextBox != null) {
					InnerTextBox.CssClass = value;
				}
			}
		}

		public override bool AutoPostBack { 
			set { 
				SetAutoPostBack(value); 
			} 
		}

		/// <summary>
		/// True only when the core field is a core TextBox whose Enabled property is set;
		/// EvaluateEnabled is not consulted.
		/// </summary>
		public override bool CanHaveFocus { 
			get {
				bool canhavefocus = false;
				if(CoreInputField != null && (CoreInputField is eDocument.Controls.TextBox)) {
					eDocument.Controls.TextBox textBoxControl = (eDocument.Controls.TextBox) CoreInputField;
					canhavefocus = ((eDocument.Controls.InputField)textBoxControl).Enabled;
				}
				return canhavefocus;
			}
		}

		/// <summary>
		/// A new list on each call holding just the inner box, which is null before Construct.
		/// </summary>
		public override System.Collections.ArrayList InnerWebControls { 
			get {
				System.Collections.ArrayList webControls = new System.Collections.ArrayList();
				webControls.Add(txtTextBox);
				return webControls;
			}
		}

		/// <summary>
		/// The inner box's ID, which Construct sets to the core InnerGuid; empty before Construct.
		/// </summary>
		protected override string FocusFieldID {
			get {
				String fieldID = "";
				if (txtTextBox != null) {
					fieldID = txtTextBox.ID;
				}
				return fieldID;
			}
		}

		public System.Web.UI.WebControls.TextBox InnerTextBox {
			get {
				return txtTextBox;
			}
		}

		/// <summary>
		/// Reads and writes the inner box, not the core model; SaveValue is what moves the text
		/// into the model.
		/// </summary>
		public override string StringValue {
			get {
				string stringValue = "";
				if(txtTextBox != null) {
					stringValue = txtTextBox.Text;
				}
				return stringValue;
			}
			set {
				if(txtTextBox != null) {
					txtTextBox.Text = value;
				}
			}
		}

		/// <summary>
		/// Lets subclasses validate a value other than the displayed text; here both are the same.
		/// </summary>
		public virtual string StringValueToValidate {
			get {
				return this.StringValue;
			}
		}

		/// <summary>
		/// <code>TextBox</code> constructor
		/// </summary>
		/// <param name="viewerModel">Reference to the viewer's object model</param>
		public TextBox(ViewerModel viewerModel): base(viewerModel) {
		}

		public override void Construct(eDocument.Controls.Field coreField) {
			base.Construct(coreField);
			eDocument.Controls.TextBox coreTextBox = (eDocument.Controls.TextBox) coreField;

			// Set up specific properties of the text box
			txtTextBox = new System.Web.UI.WebControls.TextBox();
			// Using the inner GUID as ID lets CreateAsyncPostBackTrigger address this box as the
			// field's UniqueID plus "$" plus the GUID, since this class is a naming container.
			txtTextBox.ID = coreTextBox.InnerGuid;

			// propagate the parents (i.e. datagrid) enable view state setting - because the textbox contents will be correct
			txtTextBox.EnableViewState = this.EnableViewState;
			// A null core width falls back to 160 pixels.
			txtTextBox.Width = coreTextBox.Width??160;
			txtTextBox.Style.Add("WIDTH", coreTextBox.Width.ToString());
			
			// Handle MaxLength
			txtTextBox.MaxLength = coreTextBox.MaxLength;

			if(!string.IsNullOrEmpty(coreTextBox.Placeholder)) txtTextBox.Attributes["placeholder"] = coreTextBox.Placeholder;

			if(ViewerModel != null) {
				txtTextBox.TabIndex = ViewerModel.GetAndUpdateTabIndex(CoreInputField);
			}

			// Reads the value for this container instance, so a field in a row shows that row's
			// value.
			txtTextBox.Text = coreTextBox.GetStringValue(ViewerModel.ViewerContext.CoreModel, ContainerIdentificator);
			// Posts back on change only when the field feeds page conditions or is a key field
			// with dependents, so the server can re-evaluate them.
			this.SetAutoPostBack(this.CoreInputField.IsPageConditionInput || IsKeyFieldWithDependentValues);
			// Always hooked, so ValueChanged is raised on any postback that finds the text
			// changed, whether or not autopostback is on.
			txtTextBox.TextChanged += new EventHandler(BubbleTextChanged);

			// The error class applies when one is configured and the validators hold the key
			// container + "_" + inner GUID. With a null container and GUID "g1", that key is
			// "_g1".
			if(this.ViewerModel.CssClassError != null 
				&& this.ViewerModel.CssClassError.Length !=0 
				&& this.ViewerModel.Validators.Contains(ContainerIdentificator + "_" + CoreInputField.InnerGuid)) {
				txtTextBox.CssClass = this.ViewerModel.CssClassError;
			}

			CreateJavaScriptFieldHelpAttribute(txtTextBox.Attributes);
			this.SetupJavaScriptEventAttribute(txtTextBox.Attributes);
		}

		private void BubbleTextChanged(object sender, EventArgs e) {
			OnValueChange(e);
		}

		/// <summary>
		///  This method checks to see if a certain parameter needs to be populated, 
		///  and if so it populates it.  
		/// </summary>
		private void SetValueFromQueryString() {
			// Fills the value only when the core value is empty, a parameter name is configured,
			// and the request carries a non-empty value for it. It writes to the core model, not
			// the box, so Construct's GetStringValue picks it up if Construct runs afterwards. It
			// needs a current HTTP request.
			bool textBoxIsBlank = CoreInputField.IsEmpty(ViewerModel.ViewerContext.CoreModel, ContainerIdentificator);
            bool queryStringParameterAvailable = (CoreField.RetrieveValueFromQueryStringParameter != null)
				&& (CoreField.RetrieveValueFromQueryStringParameter.Length != 0);
            
			string queryStringValue;
            
			// Both operands are already computed, so the non-short-circuit & gives the same result
			// as &&.
			if(textBoxIsBlank & queryStringParameterAvailable) {
				queryStringValue = HttpContext.Current.Request.QueryString[CoreField.RetrieveValueFromQueryStringParameter];
				if((queryStringValue != null) && (queryStringValue.Length != 0)) {
					this.CoreInputField.SetStringValue(queryStringValue, ViewerModel.ViewerContext.CoreModel, ContainerIdentificator);
				}
			}
		}
		protected override void CreateChildControls() {
			try {
				// Clearing first lets UpdateChildControls rebuild without duplicating controls.
				Controls.Clear();

				// Construct created the label under this same check, so it is not null here.
				if(CoreInputField.ShowBuiltInCaption) {
					Controls.Add(lblLabel);
					Controls.Add(new LiteralControl("<br/>"));
				}

				bool useUpdatePanel = false;
				bool turnOffAjax = false;
				// AJAX is turned off only for a field inside a data grid whose core grid sets
				// TurnOffAjax.
				if(this.IsDataGridContained) {
					DataGrid parentDataGrid = ParentFieldContainer as DataGrid;
					if(parentDataGrid != null && parentDataGrid.CoreField != null) {
						eDocument.Controls.DataGrid coreDataGrid = parentDataGrid.CoreField as eDocument.Controls.DataGrid;
						if(coreDataGrid != null && coreDataGrid.TurnOffAjax)
							turnOffAjax = true;
					}
				}
				if(!turnOffAjax) {
					// A prefill output field listens to each of its source fields; every source
					// found among the viewer fields becomes one trigger.
					if(coreField.OutputFieldForPrefillIntegration != null) {
						string[] fieldIDToListenTo = PrefillIntegration.GetFieldIDToListenTo(coreField.OutputFieldForPrefillIntegration);
						if(fieldIDToListenTo != null && fieldIDToListenTo.Length > 0) {
							UpdatePanel updatePanel = CreateUpdatePanel();

							foreach(string innerGuidToListenTo in fieldIDToListenTo) {
								AsyncPostBackTrigger asyncTrigger = CreateAsyncPostBackTrigger(innerGuidToListenTo);

								if(asyncTrigger != null) {
									updatePanel.Triggers.Add(asyncTrigger);
									useUpdatePanel = true;
								}
							}
							Controls.Add(updatePanel);
						}
					} else if(this.IsDependentField) {
						if(coreField.FieldRelation.KeyField != null && (coreField.FieldRelation.KeyField).Field != null) {
							UpdatePanel updatePanel = CreateUpdatePanel();
							string key_field_GUID = (coreField.FieldRelation.KeyField).Field.InnerGuid;
							AsyncPostBackTrigger asyncTrigger = CreateAsyncPostBackTrigger(key_field_GUID);
							if(asyncTrigger != null) {
								updatePanel.Triggers.Add(asyncTrigger);
								Controls.Add(updatePanel);
								useUpdatePanel = true;
							}
						}
					}
				}
				// CreateUpdatePanel already put the box inside the panel's template, so the box is
				// added directly only when no panel is used.
				if(!useUpdatePanel) {
					Controls.Add(txtTextBox);
				}
				AddExplanationLink();
				if(!this.coreField.UseRelativePositioning) {
					this.Style.Add("POSITION", "absolute");
				}
				txtTextBox.Style.Add("text-align", ((eDocument.Controls.TextBox)coreField).InputTextAlignment);

				// Dependent values are applied before the enabled state is evaluated and styled.
				AppendIntegrationFieldValues();
				txtTextBox.Enabled = this.EvaluateEnabled();
				if(!txtTextBox.Enabled) txtTextBox.Style.Add("background-color", "WhiteSmoke");
			}
			catch {
				// Records the failure, then rethrows with the original stack.
				RegisterException();
				throw;
			}
		}

		/// <summary>
		/// Moves the inner box into a new panel whose ID is made unique by this control's UniqueID.
		/// </summary>
		private UpdatePanel CreateUpdatePanel() {
			UpdatePanel updatePanel = new UpdatePanel();
			// The float stands on the text box: Mono's UpdatePanel has no Attributes.
			txtTextBox.Style.Add("float", "left");
			updatePanel.ID = "UpdatePanel1_" + this.UniqueID;
			updatePanel.ContentTemplateContainer.Controls.Add(txtTextBox);
			return updatePanel;
		}

		/// <summary>
		/// Finds the viewer field whose inner GUID is controlId. In a data grid the lookup key is
		/// the outer GUID + GUID with no separator, e.g. "r1" + "g7" = "r1g7", which needs a
		/// container identificator; elsewhere it scans the section's fields. The trigger targets
		/// that field's inner box, e.g. UniqueID "sec$f1" gives "sec$f1$g7". Returns null when no
		/// field matches.
		/// </summary>
		private AsyncPostBackTrigger CreateAsyncPostBackTrigger(string controlId) {
			Field triggerControl = null;

			if(ParentFieldContainer is DataGrid) {
				triggerControl = (Field)((DataGrid)ParentFieldContainer).ViewerFields[ContainerIdentificator.OuterGuid + controlId];
			} else {

				if(ViewerModel.ViewerSection.ViewerFields.Values != null) {
					foreach(Field viewerField in ViewerModel.ViewerSection.ViewerFields.Values) {
						if(viewerField.CoreField.InnerGuid == controlId) {
							triggerControl = viewerField;
							break;
						}
					}
				}
			}

			AsyncPostBackTrigger asyncTrigger = new AsyncPostBackTrigger();
			if(triggerControl != null) {
				asyncTrigger.ControlID = triggerControl.UniqueID + "$" + controlId;
				return asyncTrigger;
			}
			return null;
		}

		public override void SaveValue() {
			// If the form is being moved in any way (for clicking next, previous, save, etc)
			// then save the value.
			if(ViewerModel.IsMoving) {
				// ...unless told to skip this field.  This is especially useful for dependent fields
				if(!SkipSave) {
					// Dependent fields should never write their values
					// If the txtTextBox is disabled and the Field Has IntegrationConnection, don't save the field value
					if(!IsDependentField && !((CoreField.OutputFieldForPrefillIntegration != null) && !txtTextBox.Enabled)) {
						// Surrounding spaces are dropped: "  ab " is stored as "ab".
						CoreInputField.SetStringValue(txtTextBox.Text.Trim(), ViewerModel.ViewerContext.CoreModel, ContainerIdentificator);
					}
				}
			} else {
				// otherwise just save it all the time, because we're just trying to get the values returned so xml can be made
				CoreInputField.SetStringValue(txtTextBox.Text.Trim(), ViewerModel.ViewerContext.CoreModel, ContainerIdentificator);
			}
		}

		/// <summary>
		/// Copies the core value for this container into the box; AppendIntegrationFieldValues
		/// calls this on calculation outputs.
		/// </summary>
		public override void ReloadValue() {
			txtTextBox.Text = CoreInputField.GetStringValue(ViewerModel.ViewerContext.CoreModel, ContainerIdentificator);
		}

		// This method also repopulates CoreField with any values gathered from Prefill Service
		protected void AppendIntegrationFieldValues() {
			// Acts only on dependent fields. A value from the integration model is written to both
			// the box and the core model; no value clears both.
			eDocument.Viewer.Services.DependentValue dependentValue = null;

            if (this.IsDependentField) {
				log.Debug("ViewerModel.IntegrationModel is not null and the Field has a FieldRelation. Retrieving DependentValue from IntegrationModel.");
                dependentValue = eDocument.Viewer.Model.FieldRelation.IntegrationModel.GetDependentValue(ViewerModel.ViewerContext.SubscriptionContext.SubscriptionID, coreField, ViewerModel, this.ContainerIdentificator);
                if (dependentValue != null) {
                    log.Debug("Found DependentValue = " + dependentValue.FieldValue);
                    IFieldIdentificator newContainerIdentificator = ContainerIdentificator;

                    // When this field is in a panel but its key field is not, the value goes to
                    // the first panel row instance, if any, instead of the current container.
                    if (coreField.ParentPanel != null && coreField.FieldRelation.KeyField != null && (coreField.FieldRelation.KeyField).Field != null
                        && (coreField.FieldRelation.KeyField).Field.ParentPanel == null) {
                        if (coreField.ParentPanel.GetPanelRowInstanceCount(ViewerModel.ViewerContext.CoreModel, null) > 0) {
                            foreach (eDocument.Controls.PanelRowInstance coreRowInstance in coreField.ParentPanel.GetPanelRowInstances(ViewerModel.ViewerContext.CoreModel, null)) {
                                newContainerIdentificator = new FieldIdentificator(coreRowInstance.OuterGuid);
                                break;
                            }
                        }
                    }
                    
                    txtTextBox.Text = dependentValue.FieldValue;
                    CoreInputField.SetStringValue(dependentValue.FieldValue, ViewerModel.ViewerContext.CoreModel, newContainerIdentificator);

					// Calculations taking this field as input are rerun, and their outputs' viewer
					// fields are reloaded. The lookup key is the outer GUID prefixed to the
					// output's inner GUID.
					eDocument.Controls.Calculation.Calculation[] calculations = CoreField.GetCalculationsThisFieldIsInputIn();
					if(calculations != null && calculations.Length > 0) {
						foreach(eDocument.Controls.Calculation.Calculation calc in calculations) {
							calc.UpdateOutputFields(ViewerModel.ViewerContext.CoreModel, this.ContainerIdentificator);
							foreach(eDocument.Controls.Field field in calc.OutputFields) {
								string outputGuid = field.InnerGuid;
								if(ContainerIdentificator != null)
									outputGuid = outputGuid.Insert(0, ContainerIdentificator.OuterGuid);
								Field viewerField = (Field)ViewerModel.ViewerSection.viewerFields[outputGuid];
								if(viewerField != null) viewerField.ReloadValue();
							}
						}
					}
                }
                else {
					txtTextBox.Text = string.Empty;
                    this.CoreInputField.ClearValue(this.ViewerModel.ViewerContext.CoreModel, this.ContainerIdentificator);
                }
            }
		}

		/// <summary>
		/// Adds nothing to the base request.
		/// </summary>
		protected override eDocument.Controls.ValidateRequest GetValidateRequest(eDocument.DOM.ValidationMode validationMode) {
			eDocument.Controls.ValidateRequest validateRequest = base.GetValidateRequest(validationMode);
			return validateRequest;
		}

		/// <summary>
		/// Unsubscribing works with a new delegate because delegates with the same target and
		/// method compare equal.
		/// </summary>
		private void SetAutoPostBack(bool set) {
			if(InnerTextBox != null) {
				InnerTextBox.AutoPostBack = set;
				if(set)
					InnerTextBox.TextChanged += new EventHandler(txtTextBox_TextChanged);
				else
					InnerTextBox.TextChanged -= new EventHandler(txtTextBox_TextChanged);
			}
		}

		public override void PreConstruct() {
			base.PreConstruct();
			this.SetValueFromQueryString();
		}

		/// <summary>
		/// Saves every field in the section, asks for focus to return to this field, and rebuilds
		/// the section's controls. Failures are rethrown with this method named in the message and
		/// the original as the inner exception.
		/// </summary>
		private void txtTextBox_TextChanged(object sender, EventArgs e) {
			try {
				ViewerModel.ViewerSection.SaveValues();
				ViewerModel.ViewerSection.GiveFocusToFieldWithID = CoreField.InnerGuid;
				ViewerModel.ViewerSection.UpdateChildControls();
			}
			catch(Exception exp) {
				throw new Exception("Error in eDocument.Viewer.Controls.Fields.TextBox.txtTextBox_TextChanged(): " + exp.Message, exp);
			}
		}
	}
}
