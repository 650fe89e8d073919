/*
 * Viewer counterpart of the core Enhetsregisteret integration, which uses a source field's value
 * to fill output fields in the core model. RegisterEventListener must run before
 * CreateChildControls, because that is the only place fieldToListenTo is set. A lookup starts
 * either from the source text box's TextChanged event on postback, or from CreateChildControls
 * when the core source value differs from what the listened field shows. Both paths initialize the
 * core field with the Enhetsregisteret consumer's credentials and call Update. They then flag the
 * changed viewer fields with SkipSave. When the consumer has no Enhetsregisteret consumer, a
 * warning is logged and nothing is updated.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using eDocument.Viewer.Model;
using eDocument.Viewer.Controls.Designers;
using eDocument.Viewer.Model.Context;
using eDocument.Controls.Enhetsregisteret;
using eDocument.Controls;
using eDocument.DOM;
using eDocument.Core.Model;
using eDocument.Viewer.Controls;

namespace eDocument.Viewer.Controls.Fields.Enhetsregisteret
{
	internal class EnhetsregisteretIntegration : eDocument.Viewer.Controls.Fields.Field, IEventListener
	{
		private static global::Common.Logging.ILog log = global::Common.Logging.LogManager.GetLogger(typeof(EnhetsregisteretIntegration).FullName);

		/// <summary>
		/// The viewer field whose value drives the lookup, assigned only by RegisterEventListener
		/// and null before that.
		/// </summary>
		private eDocument.Viewer.Controls.Fields.Field fieldToListenTo;

		/// <summary>
		/// Returns a one-element array holding the core source field's InnerGuid, or the string
		/// form of Guid.Empty when no source field is set.
		/// </summary>
		public string[] FieldToListenToInnerGuid
		{
			get
			{
				string guid = System.Guid.Empty.ToString();
				eDocument.Controls.Enhetsregisteret.EnhetsregisteretIntegration coreEnhetsregisteretIntegration = (eDocument.Controls.Enhetsregisteret.EnhetsregisteretIntegration)CoreField;

				if (coreEnhetsregisteretIntegration.SourceField != null)
				{
					guid = coreEnhetsregisteretIntegration.SourceField.InnerGuid;
				}

				return new string[] { guid };
			}
		}

		#region constructors and properties

		/// <summary>
		/// Has no value of its own: reads give an empty string and writes are discarded.
		/// </summary>
		public override string StringValue
		{
			get
			{
				return "";
			}
			set
			{
			}
		}

		public EnhetsregisteretIntegration(eDocument.Viewer.Model.ViewerModel viewerModel)
			: base(viewerModel)
		{
		}
		#endregion

		/// <summary>
		/// A null field is ignored. Any other field is remembered, but only a TextBox gets the
		/// TextChanged handler. AutoPostBack is switched on only when the core field reports output
		/// fields on the source field's section, so the change reaches the server only when there
		/// is something to fill. An OrganizationalNumberBox also receives the core integration
		/// field.
		/// </summary>
		public void RegisterEventListener(eDocument.Viewer.Controls.Fields.Field viewerField)
		{
			if (viewerField != null)
			{
				this.fieldToListenTo = viewerField;

				TextBox textBox = viewerField as TextBox;
				if (textBox != null)
				{
					textBox.InnerTextBox.TextChanged += new EventHandler(InnerTextBox_TextChanged);

					eDocument.Controls.Enhetsregisteret.EnhetsregisteretIntegration coreField = (eDocument.Controls.Enhetsregisteret.EnhetsregisteretIntegration)CoreField;
					textBox.InnerTextBox.AutoPostBack = coreField.HasOutputFieldsOnSourceFieldSection();

					OrganizationalNumberBox organizationalNumberBox = viewerField as OrganizationalNumberBox;
					if (organizationalNumberBox != null)
					{
						organizationalNumberBox.EnhetsregisteretIntegration = coreField;
					}
				}
			}
		}

		/// <summary>
		/// The check is skipped when the viewer model is in error. Any exception is registered on
		/// the field and then rethrown.
		/// </summary>
		protected override void CreateChildControls()
		{
			try
			{
				if (this.ViewerModel.IsError == false)
				{
					// If the SourceField value was updated externally, e.g. from the custom code for 
					// the document, we have to detect this and update our output fields accordingly.
					// Deep inside Controls we can't get that information so ask the core field.
					this.DetectCoreSourceFieldValueChange();

				}
			}
			catch
			{
				this.RegisterException();
				throw;
			}
		}

		/// <summary>
		/// Runs the lookup only when the core source value is non-null, not blank after trimming,
		/// and differs from the listened field's StringValue. For example, if the core model holds
		/// "123" while the text box shows "", Update is called with "123". The comparison uses the
		/// untrimmed value, but Update receives the trimmed one and a null container.
		/// </summary>
		private void DetectCoreSourceFieldValueChange()
		{
			eDocument.Controls.Enhetsregisteret.EnhetsregisteretIntegration coreField = (eDocument.Controls.Enhetsregisteret.EnhetsregisteretIntegration)CoreField;
			if (coreField.SourceField != null)
			{
				if (coreField.SourceField.GetStringValue(ViewerModel.ViewerContext.CoreModel, ContainerIdentificator) != null)
				{
					if (coreField.SourceField.GetStringValue(ViewerModel.ViewerContext.CoreModel, ContainerIdentificator).Trim().Length > 0)
					{
						string inputSourceValue = coreField.SourceField.GetStringValue(ViewerModel.ViewerContext.CoreModel, ContainerIdentificator);
						// fieldToListenTo must already be set by RegisterEventListener, or this
						// dereference fails.
						string outputDestinationValue = this.fieldToListenTo.StringValue;

						if (inputSourceValue != outputDestinationValue)
						{
							if (this.ViewerModel.ViewerContext.ConsumerContext.EnhetsregisteretConsumer == null)
							{
								log.Warn("30 " + string.Format("Cannot perform EnhetsregisteretIntegration. The consumer is not an EnhetsregisteretConsumer. [ConsumerID={0}] [Username={1}]", this.ViewerModel.ViewerContext.ConsumerContext.Consumer.ConsumerID, this.ViewerModel.ViewerContext.ConsumerContext.Consumer.Username));
							}
							else
							{
								coreField.Initialize(this.ViewerModel.ViewerContext.ConsumerContext.EnhetsregisteretConsumer.Username, this.ViewerModel.ViewerContext.ConsumerContext.EnhetsregisteretConsumer.Password);
								// Run the valnotec call.
								string errorMessage = null;
								eDocument.Controls.Field[] changedFields;
								coreField.Update(coreField.SourceField.GetStringValue(ViewerModel.ViewerContext.CoreModel, ContainerIdentificator).Trim(), this.ViewerModel.ViewerContext.CoreModel, null, out errorMessage, out changedFields);

								// Only an error-free update touches the viewer. After flagging the
								// changed fields, each output field's viewer field, looked up by
								// InnerGuid, is rebuilt from its core field and its child controls
								// are refreshed so the new values render. Output fields with no
								// core field or no viewer entry are skipped.
								if (errorMessage == null)
								{
									this.UpdateViewerFields(changedFields);

									foreach (eDocument.Controls.Enhetsregisteret.EnhetsregisteretOutputField outputField in coreField.OutputFields)
									{
										if (outputField.Field != null)
										{
											Field viewerField = (Field)ViewerModel.ViewerSection.ViewerFields[outputField.Field.InnerGuid];
											if (viewerField != null)
											{
												viewerField.Construct(outputField.Field);
												viewerField.UpdateChildControls();
											}
										}
									}
								}
								else
								{
									log.Error("10 " + string.Format("One or more invocations to enhetsregisteret returned an error code. [ConsumerID={0}] [Username={1}] {2}", this.ViewerModel.ViewerContext.ConsumerContext.Consumer.ConsumerID, this.ViewerModel.ViewerContext.ConsumerContext.Consumer.Username, errorMessage));
								}
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Acts only when the listened field is a TextBox. SaveValues comes first so the core model
		/// holds the posted values before the lookup reads them.
		/// </summary>
		private void InnerTextBox_TextChanged(object sender, EventArgs e)
		{
			try
			{
				if (this.fieldToListenTo is TextBox)
				{
					this.ViewerModel.ViewerSection.SaveValues();

					TextBox textBox = (TextBox)this.fieldToListenTo;
					eDocument.Controls.Enhetsregisteret.EnhetsregisteretIntegration coreField = (eDocument.Controls.Enhetsregisteret.EnhetsregisteretIntegration)CoreField;

					if (ViewerModel.ViewerContext.ConsumerContext.EnhetsregisteretConsumer == null)
					{
						log.Warn("30 " + string.Format("Cannot perform EnhetsregisteretIntegration. The consumer is not an EnhetsregisteretConsumer. [ConsumerID={0}] [Username={1}]", this.ViewerModel.ViewerContext.ConsumerContext.Consumer.ConsumerID, this.ViewerModel.ViewerContext.ConsumerContext.Consumer.Username));
					}
					else
					{
						coreField.Initialize(ViewerModel.ViewerContext.ConsumerContext.EnhetsregisteretConsumer.Username, ViewerModel.ViewerContext.ConsumerContext.EnhetsregisteretConsumer.Password);

						// Run the valnotec call.
						string errorMessage = null;
						eDocument.Controls.Field[] changedFields;
						// Unlike the CreateChildControls path, this passes the raw text box text
						// and this field's container, and it flags changed fields even when
						// errorMessage is set.
						coreField.Update(textBox.InnerTextBox.Text, ViewerModel.ViewerContext.CoreModel, this.ContainerIdentificator, out errorMessage, out changedFields);
						this.UpdateViewerFields(changedFields);

						// Setting focus to correct place after this page postback or that will occur later on.
						if (this.ContainerIdentificator != null)
							this.ViewerModel.ViewerSection.GiveFocusToRowWithID = this.ContainerIdentificator.OuterGuid;

						// Records the source input's tab index so focus can return to it after the
						// postback.
						this.ViewerModel.ViewerSection.CurrentFocusedFieldTabIndex = ((eDocument.Controls.InputField)coreField.SourceField).TabIndex.ToString();

						// Validation runs with MoveDirection temporarily set to Still, and the
						// original direction is restored afterwards so the rest of the request
						// still sees the user's navigation.
						MoveDirection originalMoveDirection = this.ViewerModel.MoveDirection;
						this.ViewerModel.MoveDirection = eDocument.DOM.MoveDirection.Still;
						textBox.Validate();
						this.ViewerModel.MoveDirection = originalMoveDirection;

						// Rebuilds the section's controls so the filled output fields show their
						// new values in this response.
						this.ViewerModel.ViewerSection.UpdateChildControls();

						// A failed lookup is only logged, after the section has already been
						// refreshed.
						if (string.IsNullOrEmpty(errorMessage) == false)
						{
							log.Error("10 " + string.Format("One or more invocations to enhetsregisteret returned an error code. [ConsumerID={0}] [Username={1}] {2}", this.ViewerModel.ViewerContext.ConsumerContext.Consumer.ConsumerID, this.ViewerModel.ViewerContext.ConsumerContext.Consumer.Username, errorMessage));
						}
					}
				}
			}
			catch
			{
				this.RegisterException();
				throw;
			}
		}

		/// <summary>
		/// Sets SkipSave on the viewer input field matched to each changed core field by InnerGuid.
		/// A null or empty array, or a changed field with no viewer InputField, is ignored.
		/// </summary>
		private void UpdateViewerFields(eDocument.Controls.Field[] changedFields)
		{
			if (changedFields != null)
			{
				if (changedFields.Length > 0)
				{
					// the changed (output)fields
					foreach (var changedField in changedFields)
					{
						// its corresponding viewerfield
						InputField inputField = this.ViewerModel.ViewerSection.ViewerFields[changedField.InnerGuid] as InputField;
						if (inputField != null)
						{
							inputField.SkipSave = true;
						}
					}
				}
			}
		}
	}
}
