/*
 * Common base for viewer fields that pick from options, linking an ASP.NET ListControl supplied by
 * the subclass to the core choice field held in coreField. It reads values and the first selected
 * option straight from the core model. It builds virtual options from integration key values when
 * a subscription context exists, and it manages auto-postback. When postback is on, a selection
 * change saves the whole section, asks it to focus this field and updates the section's controls.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using Common.Logging;
using eDocument.Viewer.Model;
using eDocument.Viewer.Services;
using eDocument.Viewer.Util;

namespace eDocument.Viewer.Controls.Fields
{
	internal abstract class ChoiceControl : InputField 
	{
		internal abstract int OptionCount {get;}
		internal abstract System.Web.UI.WebControls.ListControl ListControl {get;}

		protected abstract void UpdateViewerOptions();

		public override bool CanHaveFocus
		{
			get
			{
				return true;
			}
		}

		/// <summary>
		/// Focus goes to the first option element (guid plus "_0") when the core field has options,
		/// otherwise to the guid itself.
		/// </summary>
		protected override  String FocusFieldID
		{
			get 
			{
				String focusFieldID = String.Empty;
				if(CoreChoiceControl.Options != null && CoreChoiceControl.Options.Count != 0)
				{
					focusFieldID = CoreInputField.InnerGuid + "_0";
				}
				else
				{
					focusFieldID = CoreInputField.InnerGuid;
				}
				return focusFieldID;
			}
		}
		/// <summary>
		/// True only when the core field is a choice control and the model holds a non-empty value
		/// for it in this container.
		/// </summary>
		public bool HasSelectedItem 
		{
			get {
				bool hasItem = false;

				eDocument.Controls.IChoiceControl choiceControl = CoreInputField as eDocument.Controls.IChoiceControl;
				if(choiceControl !=null  )
				{
					hasItem = choiceControl.IsEmpty(ViewerModel.ViewerContext.CoreModel, ContainerIdentificator) == false;
				
				}
				return hasItem;
			}
		}
		public override String StringValue
		{
			get
			{
				return coreField.GetStringValue(ViewerModel.ViewerContext.CoreModel, ContainerIdentificator);
			}
			set
			{
			}
		}
		/// <summary>
		/// Name of the first selected option, or an empty string when nothing is selected or the
		/// core field is not a choice control.
		/// </summary>
		public string SelectedOptionName
		{
			get 
			{
				string selectedOptionName = String.Empty;
				eDocument.Controls.IChoiceControl choiceControl = coreField as eDocument.Controls.IChoiceControl;
				if(choiceControl != null)
				{
					eDocument.Controls.IFieldOption[] selectedOptions = choiceControl.GetSelectedOptions(ViewerModel.ViewerContext.CoreModel, ContainerIdentificator);
					if (selectedOptions != null && selectedOptions.Length != 0 )
					{
						selectedOptionName = selectedOptions[0].Name;
					}	 
				}

				return  selectedOptionName;
			}
		}
		/// <summary>
		/// Same lookup as SelectedOptionName, but returns the caption.
		/// </summary>
		public string SelectedOptionCaption
		{
			get 
			{
				string selectedOptionCaption = String.Empty;
				eDocument.Controls.IChoiceControl choiceControl = coreField as eDocument.Controls.IChoiceControl;
				if(choiceControl != null)
				{
					eDocument.Controls.IFieldOption[] selectedOptions = choiceControl.GetSelectedOptions(ViewerModel.ViewerContext.CoreModel, ContainerIdentificator);
					if (selectedOptions != null && selectedOptions.Length != 0 )
					{
						selectedOptionCaption = selectedOptions[0].Caption;
					}	 
				}

				return  selectedOptionCaption;

			}
		}
		/// <summary>
		/// A hard cast: it throws InvalidCastException if coreField is not an IChoiceControl.
		/// </summary>
		public eDocument.Controls.IChoiceControl CoreChoiceControl
		{
			get 
			{
				return (eDocument.Controls.IChoiceControl) coreField;
			}
		}
		/// <summary>
		/// Set-only; every assignment goes through SetAutoPostBack, so the change handler is
		/// attached or detached along with the flag.
		/// </summary>
		public override sealed bool AutoPostBack 
		{
			set
			{
				SetAutoPostBack(value);
			}
		}
		public ChoiceControl(ViewerModel viewerModel) : base(viewerModel) {}

		protected override void CreateChildControls() 
		{
			// Page-condition inputs and key fields with dependent values have postback turned on
			// here.
			if (this.CoreInputField.IsPageConditionInput || IsKeyFieldWithDependentValues)
				SetAutoPostBack(true);
		}

		public override void Construct(eDocument.Controls.Field coreField)
		{
			base.Construct(coreField);
			SetupJavaScriptEventAttribute(this.Attributes);
		}

		/// <summary>
		/// Returns null when there is no subscription context or no integration items. Otherwise it
		/// returns an array with one slot per item, taking the caption from FieldCaption and the
		/// name from FieldValue, and it leaves a slot null where the item or its KeyValue is null.
		/// </summary>
		protected eDocument.Controls.IFieldOption[] GetVirtualOptions()
		{
			eDocument.Controls.IFieldOption[] virtualOptions = null;
			if(ViewerModel.ViewerContext.SubscriptionContext != null)
			{
				log.Debug("ViewerContext.SubscriptionContext is not null.");
				IntegrationItem[] integrationItems = eDocument.Viewer.Model.FieldRelation.IntegrationModel.GetKeyValues(ViewerModel.ViewerContext.SubscriptionContext.SubscriptionID, coreField, ViewerModel.ViewerContext.CoreModel, ContainerIdentificator);
				if(integrationItems != null && integrationItems.Length != 0)
				{
					log.Debug("Found IntegrationItems for field = " + integrationItems.Length);
					virtualOptions = new eDocument.Controls.FieldOption[integrationItems.Length];
					for(int i = 0; i < integrationItems.Length; i++)
					{
						if(integrationItems[i] != null && integrationItems[i].KeyValue != null)
						{
							eDocument.Controls.FieldOption option = new eDocument.Controls.FieldOption();
							option.Caption = integrationItems[i].KeyValue.FieldCaption;
							option.Name = integrationItems[i].KeyValue.FieldValue;
							log.Debug("Adding FieldOption (" + option.Caption + ", " + option.Name + ") to CoreField.");
							virtualOptions[i] = option;
						}
					}
				}
				else
				{
					log.Debug("No IntegrationItems found for field");
				}

			}
			return virtualOptions;
		}
		

		protected void ValueChangedBubbleEvent(Object sender, EventArgs e)
		{
			OnValueChange(e);
		}
		
		/// <summary>
		/// True sets AutoPostBack and subscribes the section refresh handler; false clears it and
		/// unsubscribes. Nothing happens while the subclass has no list control.
		/// </summary>
		private void SetAutoPostBack(bool set)
		{
			if(ListControl != null)
			{
				ListControl.AutoPostBack = set;
				if(set)
					ListControl.SelectedIndexChanged += new EventHandler(this.ListControl_SelectedIndexChanged);
				else
					ListControl.SelectedIndexChanged -= new EventHandler(this.ListControl_SelectedIndexChanged);
			}
		}

		private void ListControl_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Values are saved before the section updates its controls, so the update works from a
			// model that already includes this choice.
			ViewerModel.ViewerSection.SaveValues();
			ViewerModel.ViewerSection.GiveFocusToFieldWithID = CoreField.InnerGuid;
			ViewerModel.ViewerSection.UpdateChildControls();
		}

		static readonly ILog log = LogManager.GetLogger(typeof(ChoiceControl).FullName);
	}
}
