/*
 * Shows a core check-box-list field as an ASP.NET CheckBoxList and carries its checked options
 * back to the core model. Construct builds the inner list, styles it and fills it from the core
 * options plus any integration-supplied virtual options, marking as selected the items the model
 * already holds. UpdateViewerOptions refills the list the same way. CreateChildControls places the
 * optional caption and the list, and SaveValue writes the checked items back as FieldOptions, or
 * clears the value when none are checked. A lone required box with no caption carries the required
 * suffix on its item text, and SaveValue strips it again.
 */
using System;
using System.Collections;
using System.Web.UI;
using System.Web.UI.WebControls;
using eDocument.Viewer.Model;


using eDocument.Viewer.Util;


namespace eDocument.Viewer.Controls.Fields
{
	internal class CheckBoxList : MultipleChoiceControl 
	{
		private System.Web.UI.WebControls.CheckBoxList cblCheckBoxes;
		/// <summary>
		/// Set once in Construct from the core option count; refilling the list later does not
		/// change it.
		/// </summary>
		private int optionCount;

		internal override string InnerCssClass
		{
			get
			{
				string innerCssClass = null;
				if(cblCheckBoxes != null)
				{
					innerCssClass = cblCheckBoxes.CssClass;
				}
				return innerCssClass;
			}
			set
			{
				if(cblCheckBoxes != null)
				{
					cblCheckBoxes.CssClass = value;
				}
			}
		}

		public override ArrayList InnerWebControls
		{
			get
			{
				ArrayList innerWebControls = new ArrayList();
				innerWebControls.Add(cblCheckBoxes);
				return innerWebControls;
			}
		}

		internal override ListControl ListControl
		{
			get
			{
				return cblCheckBoxes;
			}
		}

		/// <summary>
		/// Positions of the checked items in list order, e.g. items 0 and 2 checked gives [0, 2];
		/// none checked gives an empty array.
		/// </summary>
		internal override int[] SelectedIndeces
		{
			get
			{
				ArrayList selected = new ArrayList();
				int[] arraySelected = new int[0];
				for(int i = 0; i < cblCheckBoxes.Items.Count; i++)
				{
					if(cblCheckBoxes.Items[i].Selected)
					{
						selected.Add(i);
					}
				}
				arraySelected = (int[]) selected.ToArray(typeof(int));
				return arraySelected;
			}
		}

		internal override int OptionCount
		{
			get
			{
				return optionCount;
			}
		}

		internal override int SelectedOptionsCount
		{
			get
			{
				int selectedOptions = 0;
				for(int i = 0; i < cblCheckBoxes.Items.Count; i++)
				{
					if(cblCheckBoxes.Items[i].Selected)
					{
						selectedOptions++;
					}
				}
				return selectedOptions;
			}
		}

		public CheckBoxList(ViewerModel viewerModel) : base(viewerModel) {}
		
		public override void Construct(eDocument.Controls.Field coreField)
		{
			// Created before base.Construct so that ListControl and InnerCssClass return this list
			// rather than null if the base chain reads them.
			cblCheckBoxes = new System.Web.UI.WebControls.CheckBoxList();
			base.Construct(coreField);
			eDocument.Controls.CheckBoxList coreCheckBoxList = (eDocument.Controls.CheckBoxList) coreField;
			cblCheckBoxes.ID = coreCheckBoxList.InnerGuid;
			if(ViewerModel != null)
			{
				cblCheckBoxes.TabIndex = ViewerModel.GetAndUpdateTabIndex(CoreInputField);
			}
			cblCheckBoxes.EnableViewState = EnableViewState;
			optionCount = coreCheckBoxList.Options.Count;
			if(coreCheckBoxList.Vertical)
			{
				cblCheckBoxes.RepeatDirection = System.Web.UI.WebControls.RepeatDirection.Vertical;
			}
			else
			{
				cblCheckBoxes.RepeatDirection = System.Web.UI.WebControls.RepeatDirection.Horizontal;
			}
			// The error class is applied only when a non-empty error class is configured and the
			// validators hold this field's key, e.g. container "c1" and guid "g" give "c1_g".
			if(ViewerModel.CssClassError != null && ViewerModel.CssClassError.Length != 0 && ViewerModel.Validators.Contains(ContainerIdentificator + "_" + CoreInputField.InnerGuid))
			{
				cblCheckBoxes.CssClass = ViewerModel.CssClassError;
			}
			PopulateCheckBoxWithListItems();
			CreateJavaScriptFieldHelpAttribute(cblCheckBoxes.Attributes);
			cblCheckBoxes.SelectedIndexChanged += new EventHandler(ValueChangedBubbleEvent);
			// The suffix goes on the single item because the label is emptied, e.g. suffix " *"
			// turns "Agree" into "Agree *".
			if(IsLoneRequiredBox(coreCheckBoxList))
			{
				lblLabel.Text = string.Empty;
				cblCheckBoxes.Items[0].Text += ViewerModel.RequiredFieldSuffix;
			}
		}

		// A lone required box with no caption shows the required suffix on its own text
		// instead of on the empty label, and SaveValue takes it off again.
		private bool IsLoneRequiredBox(eDocument.Controls.CheckBoxList coreCheckBoxList)
		{
			return string.IsNullOrEmpty(coreCheckBoxList.Caption) && cblCheckBoxes.Items.Count == 1 && coreCheckBoxList.Required;
		}
		
		protected override void UpdateViewerOptions()
		{
			PopulateCheckBoxWithListItems();
		}

		private void PopulateCheckBoxWithListItems()
		{
			eDocument.Controls.IFieldOption[] virtualOptions = GetVirtualOptions();
			// The core control decides the final option set from the virtual options, the model
			// and the container.
			eDocument.Controls.IFieldOption[] options = CoreChoiceControl.GetOptions(virtualOptions, ViewerModel.ViewerContext.CoreModel, ContainerIdentificator);
			cblCheckBoxes.Items.Clear();
			bool found = false;
			if(options != null && options.Length != 0)
			{
				// Captions are kept when there is no container identificator, more than one
				// option, or a parent panel; otherwise the items are shown without text.
				bool multiWay = !(ContainerIdentificator != null && (ContainerIdentificator == null || options.Length <= 1)) || coreField.ParentPanel != null;
				int optionIndex = 0;
				foreach(eDocument.Controls.FieldOption option in options) 
				{
					// Blank option names get a running number that counts only blank ones, so
					// names "", "a", "" become "0", "a", "1"; this writes into the option objects
					// themselves.
					if(option.Name == null || (option.Name != null && option.Name.Length == 0))
					{
						option.Name = (optionIndex++).ToString();
					}
					string caption = option.Caption;
					if(!multiWay)
					{
						caption = "";
					}
					ListItem item = new ListItem(caption, option.Name);
					if(CoreChoiceControl.IsSelected(option, ViewerModel.ViewerContext.CoreModel, ContainerIdentificator))
					{
						item.Selected = true;
						found = true;
					}
					cblCheckBoxes.Items.Add(item);
				}
			}
			// If the model marks no option as selected, its stored value is cleared, so a value
			// matching none of the current options is not kept.
			if(!found) CoreChoiceControl.ClearValue(ViewerModel.ViewerContext.CoreModel, ContainerIdentificator);
		}

		/// <summary>
		/// Adds an onfocus help call only when the model allows help script and the option has help
		/// text.
		/// </summary>
		private void CreateJavaScriptOptionHelpAttribute(AttributeCollection attributeCollection, eDocument.Controls.FieldOption option)
		{
			if(!ViewerModel.ShouldCreateFieldHelpJavaScript())
			{
				return;
			}
			if(Util.ValueUtil.HasValue(option.HelpText))
			{
				string eventName = JavaScriptEvent.OnFocus.ToString();
				string eventHandlerName = JavaScriptRepository.GetOptionHelpFunctionCall(option.HelpText);
				attributeCollection.Add(eventName, eventHandlerName);
			}
		}

		protected override void CreateChildControls()
		{
			// The base runs first, so a page-condition or key field has postback turned on before
			// the list is added.
			base.CreateChildControls();
			if(CoreInputField.ShowBuiltInCaption)
			{
				Controls.Add(lblLabel);
				AddExplanationLink();
				Controls.Add(new LiteralControl("<br/>"));
			}
			if(!coreField.UseRelativePositioning)
			{
				Style.Add("POSITION", "absolute");
			}
			Controls.Add(cblCheckBoxes);
			// The enabled state is evaluated each time the child controls are created.
			cblCheckBoxes.Enabled = EvaluateEnabled();
		}

		public override void SaveValue()
		{
			eDocument.Controls.CheckBoxList coreCheckBoxList = (eDocument.Controls.CheckBoxList) CoreField;
			// A disabled field keeps its stored value; nothing is read from the list.
			if(coreCheckBoxList.EvaluateEnabled(ViewerModel.ViewerContext.CoreModel, ContainerIdentificator))
			{
				ArrayList selectedOptions = new ArrayList(); 
				foreach(ListItem item in cblCheckBoxes.Items)
				{
					if(item.Selected)
					{
						string caption = item.Text;
						string requiredSuffix = ViewerModel.RequiredFieldSuffix;
						// Removes the suffix that Construct appended, e.g. "Agree *" back to
						// "Agree".
						if(IsLoneRequiredBox(coreCheckBoxList) && !string.IsNullOrEmpty(requiredSuffix) && caption != null && caption.EndsWith(requiredSuffix))
						{
							caption = caption.Substring(0, caption.Length - requiredSuffix.Length);
						}
						// With the built-in caption hidden, options are saved with empty captions.
						if(!CoreInputField.ShowBuiltInCaption)
						{
							caption = "";
						}
						selectedOptions.Add(new eDocument.Controls.FieldOption(item.Value, caption, CoreChoiceControl));
					}
				}
				eDocument.Controls.CheckBoxList savableCheckBoxList = CoreChoiceControl as eDocument.Controls.CheckBoxList;
				// When no items are checked, the value is cleared rather than saved as an empty
				// selection.
				if(selectedOptions.Count != 0)
				{
					eDocument.Controls.IFieldOption[] savableOptions = (eDocument.Controls.IFieldOption[]) selectedOptions.ToArray(typeof(eDocument.Controls.IFieldOption));
					savableCheckBoxList.SetSelected(ViewerModel.ViewerContext.CoreModel, ContainerIdentificator, savableOptions);
				}
				else
				{
					savableCheckBoxList.ClearValue(ViewerModel.ViewerContext.CoreModel, ContainerIdentificator);
				}
			}
		}
	}
}
