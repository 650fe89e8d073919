/*
 * Viewer counterpart of the core ValueTransferer, which copies a source field's value into a
 * destination field in the core model. CreateChildControls allows this only when both fields exist
 * and the source has no parent or shares the transferer's parent. It resolves both fields, saves
 * the section and transfers. When source and destination share a parent, it also writes the result
 * into the destination viewer field and registers a script that repeats the copy in the browser
 * when the source changes. GetSourceField and GetDestionationField must run before each Transfer,
 * because they set the panel-row containers that Transfer receives. SaveValue repeats the
 * resolve-and-transfer steps without touching the page.
 */
using System.Text;
using System.Web.UI;
using System.Web.UI.WebControls;
using eDocument.Viewer.Model.Context;
using eDocument.Controls.Validators;
using eDocument.Controls;
using eDocument.Core.Model;

namespace eDocument.Viewer.Controls.Fields
{
	internal sealed class ValueTransferer : Field, IDelayCreateChildControls, ISaveableField
	{
		private static global::Common.Logging.ILog log = global::Common.Logging.LogManager.GetLogger(typeof(ValueTransferer).FullName);

		/// <summary>
		/// Set in CreateChildControls; cleared when the source sits under another parent or
		/// GetSourceField cannot find the source viewer field.
		/// </summary>
		private bool shouldTransfer = false;

		/// <summary>
		/// Source panel viewer, chosen row outer guid and matching container, reset and refilled by
		/// GetSourceField; they stay null or empty when the source is not in a panel.
		/// </summary>
		private Panel sourceFieldParentPanel = null;
		private string sourceFieldContainerOuterGuid;
		private IFieldIdentificator sourceFieldContainer = null;

		/// <summary>
		/// Destination counterparts filled by GetDestionationField, including the resolved
		/// destination viewer field.
		/// </summary>
		private Panel destinationFieldParentPanel = null;
		private Field destinationInputField = null;
		private string destinationFieldContainerOuterGuid;
		private IFieldIdentificator destinationFieldContainer = null;

		/// <summary>
		/// The core field cast to the core ValueTransferer type; it throws if CoreField is another
		/// type.
		/// </summary>
		private eDocument.Controls.ValueTransferer CoreValueTransferer
		{
			get
			{
				return (eDocument.Controls.ValueTransferer)CoreField;
			}
		}

		/// <summary>
		/// Has no value of its own: reads give an empty string and writes are discarded.
		/// </summary>
		public override string StringValue
		{
			get
			{
				return string.Empty;
			}
			set
			{
			}
		}

		public ValueTransferer(eDocument.Viewer.Model.ViewerModel model)
			: base(model)
		{
		}

		protected override void CreateChildControls()
		{
			try
			{
				if (this.CoreValueTransferer.SourceField != null && this.CoreValueTransferer.DestinationField != null)
				{
					this.shouldTransfer = true;
					if (this.CoreValueTransferer.SourceField.Parent != null && this.CoreValueTransferer.SourceField.Parent != ((eDocument.Controls.Field)this.CoreValueTransferer).Parent)
					{
						this.shouldTransfer = false;
						log.Warn("CreateChildControls(): ValueTransferer object must reside on the same section as its SourceField.");
					}

					if (this.shouldTransfer)
					{
						// Get the identification for the source field.
						// If it resides in a panel there's a hash that needs to be removed as well.
						GetSourceField();

						// Get the identification for the destination field.
						GetDestionationField();

						// Saving first puts the posted form values into the core model, so
						// Transfer reads the user's current source value.
						ViewerModel.ViewerSection.SaveValues();

						CoreValueTransferer.Transfer(ViewerModel.ViewerContext.CoreModel, null, this.sourceFieldContainer, this.destinationFieldContainer);
						// The destination is read back from the core model so that the viewer
						// field below shows exactly what Transfer stored.
						string valueTransfered = ((ICoreModelField)CoreValueTransferer.DestinationField).GetStringValue(ViewerModel.ViewerContext.CoreModel, this.destinationFieldContainer);

						// Check if the fields are on the same section.
						// We do not (can not) guarantee that the source value actually is updated before the page is refreshed 
						// if the source is on another section.
						if (((eDocument.Controls.Field)CoreValueTransferer.SourceField).Parent == ((eDocument.Controls.Field)CoreValueTransferer.DestinationField).Parent)
						{
							if (this.destinationInputField != null)
							{
								// Writing the value into the viewer field makes this response
								// render the transferred value without a further round trip.
								this.destinationInputField.StringValue = valueTransfered;

								// Suffixing the core InnerGuid keeps the function name, and the
								// script key below, distinct for each transferer on the page.
								string OnChangeName = "eDocumentViewerValueTransferer_" + ((eDocument.Controls.Field)CoreValueTransferer).InnerGuid;
								string sourceFieldClientId = "";

								eDocument.Controls.DataGrid sourceFieldDataGrid = CoreValueTransferer.SourceField as eDocument.Controls.DataGrid;
								eDocument.Controls.Field sourceField = null;
								string sourceFieldElementName;
								string destinationFieldElementName;

								StringBuilder scriptBlock = new StringBuilder();

								// For a DataGrid source, the last footer column's field is used.
								// Its client id joins the section ClientID, grid Id, field Id and
								// InnerGuid with underscores; for example "sec", "grid1", "sum"
								// and guid g give "sec_grid1_sum_g". If any link in that chain is
								// missing, the id stays empty and the script finds no element.
								if (sourceFieldDataGrid != null)
								{
									if (sourceFieldDataGrid.FooterRow != null)
									{
										if (sourceFieldDataGrid.FooterRow.FooterColumns != null)
										{
											if (sourceFieldDataGrid.FooterRow.FooterColumns.Count > 0)
											{
												eDocument.Controls.FooterColumn sourceColumn = sourceFieldDataGrid.FooterRow.FooterColumns[sourceFieldDataGrid.FooterRow.FooterColumns.Count - 1] as eDocument.Controls.FooterColumn;
												if (sourceColumn != null)
												{
													if (sourceColumn.Field != null)
													{
														sourceField = sourceColumn.Field;
														sourceFieldClientId = this.ViewerModel.ViewerSection.ClientID + "_" + sourceFieldDataGrid.Id + "_" + sourceField.Id + "_" + sourceField.InnerGuid;
													}
												}
											}
										}
									}
								}
								else
								{
									// For a source inside a panel, the id also includes the
									// panel's Id and the chosen row's outer guid between the
									// section ClientID and the field Id.
									if (this.sourceFieldParentPanel != null)
									{
										sourceFieldClientId = this.ViewerModel.ViewerSection.ClientID + "_" + this.sourceFieldParentPanel.CoreField.Id + "_" + this.sourceFieldContainerOuterGuid + "_" + ((eDocument.Controls.Field)CoreValueTransferer.SourceField).Id + "_" + CoreValueTransferer.SourceField.InnerGuid;
									}
									else
									{
										sourceFieldClientId = this.ViewerModel.ViewerSection.ClientID + "_" + ((eDocument.Controls.Field)CoreValueTransferer.SourceField).Id + "_" + CoreValueTransferer.SourceField.InnerGuid;
									}
								}


								string destinationFieldClientId;
								if (this.destinationFieldParentPanel != null)
								{
									destinationFieldClientId = this.ViewerModel.ViewerSection.ClientID + "_" + this.destinationFieldParentPanel.CoreField.Id + "_" + this.destinationFieldContainerOuterGuid + "_" + ((eDocument.Controls.Field)CoreValueTransferer.DestinationField).Id + "_" + CoreValueTransferer.DestinationField.InnerGuid;
								}
								else
								{
									destinationFieldClientId = this.ViewerModel.ViewerSection.ClientID + "_" + ((eDocument.Controls.Field)CoreValueTransferer.DestinationField).Id + "_" + CoreValueTransferer.DestinationField.InnerGuid;
								}

								// The script variables are named "field_" plus an InnerGuid; for a
								// DataGrid source this is the footer field's guid.
								if (sourceField != null)
								{
									sourceFieldElementName = "field_" + sourceField.InnerGuid;
								}
								else
								{
									sourceFieldElementName = "field_" + CoreValueTransferer.SourceField.InnerGuid;
								}

								destinationFieldElementName = "field_" + CoreValueTransferer.DestinationField.InnerGuid;

								// The generated function looks up both elements and copies only
								// when both exist. A DataLabel destination gets innerHTML because
								// it renders no input value, and any other destination gets value.
								scriptBlock.Append("\n <script language=\"javascript\" type=\"text/javascript\">");
								scriptBlock.Append("\n <!--");
								scriptBlock.Append("\n function " + OnChangeName + "()");
								scriptBlock.Append("\n {");
								scriptBlock.Append("\n\t var " + sourceFieldElementName + " = document.getElementById('" + sourceFieldClientId + "');");
								scriptBlock.Append("\n\t var " + destinationFieldElementName + " = document.getElementById('" + destinationFieldClientId + "');");
								scriptBlock.Append("\n\t ");
								scriptBlock.Append("\n\t if(" + sourceFieldElementName + " != null && " + destinationFieldElementName + " != null)");
								scriptBlock.Append("\n\t {");

								if (CoreValueTransferer.DestinationField is eDocument.Controls.DataLabel)
								{
									scriptBlock.Append("\n\t\t" + destinationFieldElementName + ".innerHTML = " + sourceFieldElementName + ".value;");
								}
								else
								{
									scriptBlock.Append("\n\t\t" + destinationFieldElementName + ".value = " + sourceFieldElementName + ".value;");
								}

								scriptBlock.Append("\n\t }");
								scriptBlock.Append("\n }");
								scriptBlock.Append("\n // -->");
								scriptBlock.Append("\n </script>");

								// Registration is keyed by type and this key, so repeated
								// registration within a request keeps a single script block.
								this.Page.ClientScript.RegisterClientScriptBlock(GetType(), "valuetransferer_" + ((eDocument.Controls.Field)CoreValueTransferer).InnerGuid, scriptBlock.ToString());

								// Panel rows key viewer fields by the row outer guid directly
								// followed by the InnerGuid, with no separator; otherwise the
								// section is looked up by InnerGuid alone.
								Field viewerSourceField = null;

								if (sourceFieldParentPanel != null)
									viewerSourceField = (Field)this.sourceFieldParentPanel.ViewerFields[this.sourceFieldContainerOuterGuid + CoreValueTransferer.SourceField.InnerGuid];
								else
									viewerSourceField = (Field)this.ViewerModel.ViewerSection.ViewerFields[CoreValueTransferer.SourceField.InnerGuid];

								if (viewerSourceField != null)
								{
									InputField viewerSourceInputField = viewerSourceField as InputField;
									if (viewerSourceInputField != null)
									{
										// Only an InputField source gets the onChange hook that
										// calls the generated function.
										viewerSourceInputField.AddInnerAttribte("onChange", OnChangeName + "();");
									}
								}
							}
							else
							{
								log.Warn("CreateChildControls(): Unable to get the ViewerField corresponding to the DestinationField in the ValueTransferer from the ViewerSection.");
							}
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
		/// Resets the destination state and then resolves it. If the destination is in a panel and
		/// the transferer itself is not, only the first row instance is used (the loop breaks after
		/// one). Its outer guid becomes the container and the key prefix. A panel with no rows
		/// leaves the prefix empty and the container null. In every other case the destination is
		/// looked up on the section by InnerGuid.
		/// </summary>
		private void GetDestionationField()
		{
			this.destinationFieldParentPanel = null;
			this.destinationInputField = null;
			this.destinationFieldContainerOuterGuid = "";
			this.destinationFieldContainer = null;

			if (((eDocument.Controls.Field)CoreValueTransferer.DestinationField).ParentPanel != null)
				this.destinationFieldParentPanel = (Panel)ViewerModel.ViewerSection.ViewerFields[((eDocument.Controls.Field)CoreValueTransferer.DestinationField).ParentPanel.InnerGuid];

			if (CoreValueTransferer.ParentPanel == null
				&& destinationFieldParentPanel != null)
			{
				eDocument.Controls.Panel panel = destinationFieldParentPanel.CoreField as eDocument.Controls.Panel;
				if (panel != null)
				{
					if (panel.GetPanelRowInstanceCount(ViewerModel.ViewerContext.CoreModel, null) > 0)
					{
						eDocument.Controls.PanelRowInstance[] rowInstances = panel.GetPanelRowInstances(ViewerModel.ViewerContext.CoreModel, null);

						foreach (eDocument.Controls.PanelRowInstance rowInstance in rowInstances)
						{
							this.destinationFieldContainer = new eDocument.Core.Model.FieldIdentificator(rowInstance.OuterGuid);
							this.destinationFieldContainerOuterGuid = this.destinationFieldContainer.OuterGuid;
							break;
						}
					}
				}

				this.destinationInputField = (Field)destinationFieldParentPanel.ViewerFields[this.destinationFieldContainerOuterGuid + CoreValueTransferer.DestinationField.InnerGuid];
			}
			else
				this.destinationInputField = (Field)ViewerModel.ViewerSection.ViewerFields[CoreValueTransferer.DestinationField.InnerGuid];
		}

		/// <summary>
		/// Resolves the source the same way as the destination. The lookup is explicitly cast to
		/// InputField, so an entry of another field type throws. When no viewer field is found,
		/// including when there is no ViewerSection, shouldTransfer is cleared and a warning is
		/// logged.
		/// </summary>
		private void GetSourceField()
		{
			this.sourceFieldParentPanel = null;
			this.sourceFieldContainerOuterGuid = "";
			this.sourceFieldContainer = null;

			InputField inputField = null;
			
			if (((eDocument.Controls.Field)CoreValueTransferer.SourceField).ParentPanel != null)
				this.sourceFieldParentPanel = (Panel)ViewerModel.ViewerSection.ViewerFields[((eDocument.Controls.Field)CoreValueTransferer.SourceField).ParentPanel.InnerGuid];

			if (ViewerModel.ViewerSection != null)
			{
				if (CoreValueTransferer.ParentPanel == null
					&& sourceFieldParentPanel != null)
				{
					eDocument.Controls.Panel panel = sourceFieldParentPanel.CoreField as eDocument.Controls.Panel;
					if (panel != null)
					{
						if (panel.GetPanelRowInstanceCount(ViewerModel.ViewerContext.CoreModel, null) > 0)
						{
							eDocument.Controls.PanelRowInstance[] rowInstances = panel.GetPanelRowInstances(ViewerModel.ViewerContext.CoreModel, null);

							foreach (eDocument.Controls.PanelRowInstance rowInstance in rowInstances)
							{
								this.sourceFieldContainer = new eDocument.Core.Model.FieldIdentificator(rowInstance.OuterGuid);
								this.sourceFieldContainerOuterGuid = this.sourceFieldContainer.OuterGuid;
								break;
							}
						}
					}

					inputField = (InputField)sourceFieldParentPanel.ViewerFields[this.sourceFieldContainerOuterGuid + CoreValueTransferer.SourceField.InnerGuid];
				}
				else
					inputField = (InputField)ViewerModel.ViewerSection.ViewerFields[CoreValueTransferer.SourceField.InnerGuid];
			}

			if (inputField == null)
			{
				this.shouldTransfer = false;
				log.Warn("CreateChildControls(): Unable to get the ViewerField corresponding to the SourceField in the ValueTransferer from the ViewerSection.");
			}
		}

		/// <summary>
		/// Re-resolves both fields so the containers match the current panel rows, then runs only
		/// the core-model transfer. This path does not consult shouldTransfer and does no viewer or
		/// script work.
		/// </summary>
		public void SaveValue()
		{
			this.GetSourceField();
			this.GetDestionationField();

			CoreValueTransferer.Transfer(ViewerModel.ViewerContext.CoreModel, null, this.sourceFieldContainer, this.destinationFieldContainer);
		}

	}
}
