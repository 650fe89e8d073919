/*
 * Renders a core single-choice field as a Web Forms radio button list. Construct creates the inner
 * list before calling the base, then sets its ID, tab index, layout direction, error CSS and help
 * attribute, and forwards selection changes as value changes. CreateChildControls adds the
 * optional caption and the list, then fills the items from the core options. SaveValue writes the
 * first selected item back to the core model, and UpdateViewerOptions refills the items.
 */
#region

using System;
using System.Collections;
using System.Web.UI;
using System.Web.UI.WebControls;
using eDocument.Controls;
using eDocument.Viewer.Model;
using eDocument.Viewer.Resources;
using eDocument.Viewer.Util;

#endregion

namespace eDocument.Viewer.Controls.Fields
{
    internal class RadioButtonList : SingleChoiceControl
    {
        #region Constructors

        public RadioButtonList(Model.ViewerModel viewerModel)
            : base(viewerModel)
        {
        }

        #endregion

        #region Construct methods

        public override void Construct(eDocument.Controls.Field coreField)
        {
            // ListControl returns this list, so it has to exist before the base Construct and
            // before subclasses such as PathNavigatorControl read it.
            rblRadioButtons = new System.Web.UI.WebControls.RadioButtonList();

            base.Construct(coreField);

            eDocument.Controls.RadioButtonList c = (eDocument.Controls.RadioButtonList) coreField;
            // Using the inner guid as ID makes the list's ID match what the validator keys and
            // focus lookups use.
            rblRadioButtons.ID = c.InnerGuid;

            if (ViewerModel != null)
            {
                rblRadioButtons.TabIndex = ViewerModel.GetAndUpdateTabIndex(this.CoreInputField);
            }

            if (EnableViewState == false)
                rblRadioButtons.EnableViewState = false;

            // This counts the core field's declared options, not the possibly filtered options
            // that GetOptions returns later.
            optionCount = c.Options.Count;

            if (c.Vertical)
            {
                rblRadioButtons.RepeatDirection = System.Web.UI.WebControls.RepeatDirection.Vertical;
            }
            else
            {
                rblRadioButtons.RepeatDirection = System.Web.UI.WebControls.RepeatDirection.Horizontal;
            }

            // Validators are keyed by the container identificator, "_" and the inner guid, so the
            // error class is applied only to this field in this container.
            if (this.ViewerModel.CssClassError != null && this.ViewerModel.CssClassError.Length > 0 &&
                this.ViewerModel.Validators.Contains(this.ContainerIdentificator + "_" + this.CoreInputField.InnerGuid))
            {
                rblRadioButtons.CssClass = this.ViewerModel.CssClassError;
            }

            this.CreateJavaScriptFieldHelpAttribute(rblRadioButtons.Attributes);
            rblRadioButtons.SelectedIndexChanged += this.ValueChangedBubbleEvent;
        }

        protected override void UpdateViewerOptions()
        {
            PopulateRadioButtonWithListItems();
        }

        /// <summary>
        /// Items are rebuilt from the core options, including virtual ones. An option without a
        /// name gets a sequential number written into the option itself, and the counter advances
        /// only for such options. For example, names "", "a" and "" become "0", "a" and "1".
        /// </summary>
        private void PopulateRadioButtonWithListItems()
        {
            eDocument.Controls.IFieldOption[] options =
                this.CoreChoiceControl.GetOptions(this.GetVirtualOptions(), ViewerModel.ViewerContext.CoreModel,
                    this.ContainerIdentificator);
            rblRadioButtons.Items.Clear();
            bool isSelected = false;
            if (options != null && options.Length > 0)
            {
                ListItem listItem;
                int i = 0;
                // Each option is cast to FieldOption, so an option of another IFieldOption type
                // throws here.
                foreach (eDocument.Controls.FieldOption option in options)
                {
                    if (option.Name == null || (option.Name != null && option.Name.Length == 0))
                    {
                        option.Name = (i++).ToString();
                    }

                    listItem = new System.Web.UI.WebControls.ListItem(option.Caption, option.Name);

                    if (this.CoreChoiceControl.IsSelected(option, ViewerModel.ViewerContext.CoreModel,
                        this.ContainerIdentificator))
                    {
                        listItem.Selected = true;
                        isSelected = true;
                    }

                    rblRadioButtons.Items.Add(listItem);
                }
            }

            // When no option matches the stored value, that value is cleared, so a value no longer
            // offered does not stay in the model.
            if (!isSelected)
                this.CoreChoiceControl.ClearValue(ViewerModel.ViewerContext.CoreModel, this.ContainerIdentificator);
        }

        /// <summary>
        /// Adds a focus attribute calling the option help script, but only when help scripts are
        /// enabled and the option has help text.
        /// </summary>
        private void CreateJavaScriptOptionHelpAttribute(AttributeCollection attributeCollection,
            eDocument.Controls.FieldOption option)
        {
            if (!this.ViewerModel.ShouldCreateFieldHelpJavaScript())
                return;

            if (ValueUtil.HasValue(option.HelpText))
            {
                string key = JavaScriptEvent.OnFocus.ToString();
                string text = JavaScriptRepository.GetOptionHelpFunctionCall(option.HelpText);
                attributeCollection.Add(key, text);
            }
        }

        #endregion

        #region subcontrol and postback handling methods

        /// <summary>
        /// Items are filled here, at child-control creation, and the enabled state is evaluated
        /// after filling.
        /// </summary>
        protected override void CreateChildControls()
        {
            base.CreateChildControls();
            if (this.CoreInputField.ShowBuiltInCaption)
            {
                this.Controls.Add(lblLabel);
                this.AddExplanationLink();
                this.Controls.Add(new LiteralControl("<br/>"));
            }

            Controls.Add(rblRadioButtons);

            PopulateRadioButtonWithListItems();
            rblRadioButtons.Enabled = this.EvaluateEnabled();
        }

        /// <summary>
        /// Nothing is written when the core field is disabled or no item is selected, so the stored
        /// value then stays as it was. Otherwise a FieldOption is rebuilt from the first selected
        /// item's value and text.
        /// </summary>
        public override void SaveValue()
        {
            eDocument.Controls.RadioButtonList c = (eDocument.Controls.RadioButtonList) this.coreField;

            if (c.EvaluateEnabled(this.ViewerModel.ViewerContext.CoreModel, this.ContainerIdentificator))
            {
                for (int i = 0; i < rblRadioButtons.Items.Count; i++)
                {
                    ListItem li = rblRadioButtons.Items[i];
                    if (li != null && li.Selected)
                    {
                        this.CoreChoiceControl.SetSelected(
                            new eDocument.Controls.FieldOption(li.Value, li.Text, this.CoreChoiceControl),
                            ViewerModel.ViewerContext.CoreModel, this.ContainerIdentificator);
                        return;
                    }
                }
            }
        }

        #endregion

        #region Properties

        protected System.Web.UI.WebControls.RadioButtonList rblRadioButtons;
        private int optionCount;

        /// <summary>
        /// The getter returns null and the setter does nothing until Construct creates the list.
        /// </summary>
        internal override string InnerCssClass
        {
            get
            {
                string css = null;
                if (rblRadioButtons != null)
                {
                    css = rblRadioButtons.CssClass;
                }
                return css;
            }
            set
            {
                if (rblRadioButtons != null)
                {
                    rblRadioButtons.CssClass = value;
                }
            }
        }

        /// <summary>
        /// A new list holding only this wrapper field is returned on each call.
        /// </summary>
        public override ArrayList InnerWebControls
        {
            get
            {
                ArrayList controls = new ArrayList();
                controls.Add(this);
                return controls;
            }
        }

        internal override ListControl ListControl
        {
            get { return rblRadioButtons; }
        }

        internal override int OptionCount
        {
            get { return optionCount; }
        }

        #endregion
    }
}
