/*
 * Renders a choice field of the document model as a drop-down list and keeps the list's selection
 * and the model's stored value in step. Construct builds the inner list, its tab index, its script
 * attributes and its error style. CreateChildControls then fills the list from the field's options
 * and adds it to the control tree, so Construct must run first. PopulateDropDownWithListItems
 * picks the initial selection from the model, then from a query-string parameter, then from the
 * first item, and writes that choice back to the model. SaveValue copies the posted selection into
 * the model, and UpdateViewerOptions refills the list.
 */
using System;
using System.Collections;
using System.Web.UI;
using System.Web.UI.WebControls;

using Common.Logging;

using eDocument.Controls;
using eDocument.Core.Model;

using Brevity;

using eDocument.Viewer.Services;

namespace eDocument.Viewer.Controls.Fields
{
    /// <summary>
    /// Represents a DropDownList Field on a viewer page.
    /// </summary>
    internal class DropDownList : SingleChoiceControl
    {
        #region Class Variables
        private static readonly ILog log = LogManager.GetLogger(typeof(DropDownList));
        #endregion Class Variables

        #region Fields
        /// <summary>
        /// Taken from the core field's Options in Construct, before any blank item is added, and
        /// not updated when the list is refilled.
        /// </summary>
        private int optionCount;
        /// <summary>
        /// Built in Construct with the core field's InnerGuid as its ID, which FocusFieldID
        /// returns.
        /// </summary>
        private System.Web.UI.WebControls.DropDownList ddlDropDown = null;
        #endregion Fields

        #region Properties
        /// <summary>
        /// Before Construct has created the inner list, the getter returns null and the setter
        /// drops the value.
        /// </summary>
        internal override string InnerCssClass
        {
            get
            {
                string s = null;
                if (ddlDropDown != null)
                {
                    s = ddlDropDown.CssClass;
                }
                return s;
            }
            set
            {
                if (ddlDropDown != null)
                {
                    ddlDropDown.CssClass = value;
                }
            }
        }

        /// <summary>
        /// A new one-element list holding the inner drop-down is built on each read.
        /// </summary>
        public override ArrayList InnerWebControls
        {
            get
            {
                ArrayList webControls = new ArrayList();
                webControls.Add(this.ddlDropDown);
                return webControls;
            }
        }

        internal override ListControl ListControl
        {
            get
            {
                return ddlDropDown;
            }
        }

        internal override int OptionCount
        {
            get { return optionCount; }
        }

        protected override string FocusFieldID
        {
            get { return this.ddlDropDown.ID; }
        }
        #endregion Properties

        #region Constructors
        public DropDownList(eDocument.Viewer.Model.ViewerModel viewerModel)
            : base(viewerModel)
        {
        }
        #endregion Constructors

        #region Methods
        #region Declaring
        #region Construct
        public override void Construct(eDocument.Controls.Field coreField)
        {
            base.Construct(coreField);

            // The cast requires the core field to be a drop-down list; any other field type throws
            // InvalidCastException here.
            eDocument.Controls.DropDownList coreDropDownList = (eDocument.Controls.DropDownList)coreField;

            this.ddlDropDown = new System.Web.UI.WebControls.DropDownList();
            this.ddlDropDown.ID = coreDropDownList.InnerGuid;
            this.ddlDropDown.EnableViewState = this.EnableViewState;

            if (this.ViewerModel != null)
            {
                this.ddlDropDown.TabIndex = this.ViewerModel.GetAndUpdateTabIndex(this.CoreInputField);
            }

            this.optionCount = coreDropDownList.Options.Count;

            CreateJavaScriptFieldHelpAttribute(ddlDropDown.Attributes);

            // The error class is applied only when one is configured and the validators hold the
            // key ContainerIdentificator, underscore, InnerGuid; for container "row1" and guid
            // "g7" the key is "row1_g7".
            if (this.ViewerModel.CssClassError != null && this.ViewerModel.CssClassError.Length > 0)
            {
                if (this.ViewerModel.Validators.Contains(ContainerIdentificator + "_" + this.CoreInputField.InnerGuid))
                {
                    this.ddlDropDown.CssClass = this.ViewerModel.CssClassError;
                }
            }

            SetupJavaScriptEventAttribute(ddlDropDown.Attributes);
        }
        #endregion Construct

        #region CreateChildControls
        protected override void CreateChildControls()
        {
            try
            {
                base.CreateChildControls();

                // When the built-in caption is shown, it goes above the list, separated by a line
                // break.
                if (this.CoreInputField.ShowBuiltInCaption)
                {
                    this.Controls.Add(this.lblLabel);
                    this.Controls.Add(new LiteralControl("<br/>"));
                }

                // Items and their selection are set before the list is added to the control tree.
                PopulateDropDownWithListItems();

                if (!this.coreField.UseRelativePositioning)
                {
                    Style.Add("POSITION", "absolute");
                }

                this.Controls.Add(ddlDropDown);
                AddExplanationLink();
                ddlDropDown.SelectedIndexChanged += new EventHandler(this.ValueChangedBubbleEvent);
                // A disabled list is also greyed through an inline background colour.
                ddlDropDown.Enabled = EvaluateEnabled();
                if (!ddlDropDown.Enabled)
                    ddlDropDown.Style.Add("background-color", "WhiteSmoke");
            }
            catch
            {
                // The failure is recorded and then rethrown with a bare throw, so callers still
                // get the original exception and stack.
                RegisterException();
                throw;
            }
        }

        protected virtual void PopulateDropDownWithListItems()
        {
            log.Debug("PopulateDropDownWithListItems() start");

            // GetOptions with the core model == databindsourcing
            eDocument.Controls.IFieldOption[] options = CoreChoiceControl.GetOptions(GetVirtualOptions(), ViewerModel.ViewerContext.CoreModel, ContainerIdentificator);

            // Clearing first lets UpdateViewerOptions run this again without duplicating items.
            ddlDropDown.Items.Clear();

            ListItem li;
            
            // The placeholder always sits at index 0 with value ___blank; SaveValue relies on that
            // position.
            if (((eDocument.Controls.DropDownList)this.CoreInputField).InsertBlankItem)
            {
                li = new ListItem("---", "___blank");
                this.ddlDropDown.Items.Add(li);
            }

            if (options != null && options.Length > 0)
            {
                Boolean hasSelection = false;
                Int32 blankOptionIndex = 0;
                // When the model already holds a value, only that value can select an item; the
                // query-string default is tried only when the model is empty.
                Boolean hasEmptyChoiceControlValue = CoreChoiceControl.IsEmpty(ViewerModel.ViewerContext.CoreModel, ContainerIdentificator);

                // A configured parameter counts only if the current request carries a non-empty
                // value for it.
                Boolean hasUrlQueryString = (CoreField.RetrieveValueFromQueryStringParameter != null) && (CoreField.RetrieveValueFromQueryStringParameter.Length > 0);
                String defaultSelectedValue = null;
                if (hasUrlQueryString)
                {
                    defaultSelectedValue = System.Web.HttpContext.Current.Request.QueryString[CoreField.RetrieveValueFromQueryStringParameter];
                    if (defaultSelectedValue == null || (defaultSelectedValue != null && defaultSelectedValue.Length==0))
                    {
                        hasUrlQueryString = false;
                    }
                }

                foreach (eDocument.Controls.FieldOption option in options)
                {
                    // Unnamed options get numeric names from a counter that advances only on
                    // unnamed options, so names "", "a", "" become "0", "a", "1". The option
                    // object itself is renamed.
                    if (option.Name == null || (option.Name != null && option.Name.Length == 0))
                    {
                        option.Name = (blankOptionIndex++).ToString();
                    }

                    li = new ListItem(option.Caption, option.Name);

                    // Only the first matching option is selected; once hasSelection is set, later
                    // matches are not checked.
                    if (!hasSelection)
                    {
                        if (!hasEmptyChoiceControlValue)
                        {
                            if (CoreChoiceControl.IsSelected(option, ViewerModel.ViewerContext.CoreModel, ContainerIdentificator))
                            {
                                li.Selected = true;
                                hasSelection = true;
                            }
                        }
                        else
                        {
                            if (hasUrlQueryString)
                            {
                                // The match ignores case and one leading underscore on the option
                                // name, so option "_de" matches a query value "DE" or "de". The
                                // match is also written into the model.
                                String optionName = option.Name;
                                if (optionName != null)
                                {
                                    optionName = optionName.ToUpper();
                                    if (optionName.StartsWith("_"))
                                    {
                                        optionName = optionName.Substring(1);
                                    }
                                }

                                if (optionName == defaultSelectedValue.ToUpper())
                                {
                                    li.Selected = true;
                                    hasSelection = true;
                                    CoreChoiceControl.SetSelected(option, ViewerModel.ViewerContext.CoreModel, ContainerIdentificator);
                                }
                            }
                        }
                    }

                    ddlDropDown.Items.Add(li);
                }

                // Fallback: index 0 is selected, which is the blank item if present, otherwise the
                // first option. The model is set to the first option only when there is no blank
                // item, and is cleared otherwise.
                if (!hasSelection)
                {
                    ddlDropDown.SelectedIndex = 0;
                    if (!((eDocument.Controls.DropDownList)this.CoreInputField).InsertBlankItem && options.Length > 0)
                    {
                        CoreChoiceControl.SetSelected(options[0], ViewerModel.ViewerContext.CoreModel, ContainerIdentificator);
                    }
                    else
                    {
                        CoreChoiceControl.ClearValue(ViewerModel.ViewerContext.CoreModel, ContainerIdentificator);
                    }
                }
            }
            else
            {
                // With no options the model value is cleared, and the list holds at most the blank
                // item.
                CoreChoiceControl.ClearValue(ViewerModel.ViewerContext.CoreModel, ContainerIdentificator);
            }

            log.Debug("PopulateDropDownWithListItems() end");
        }
        #endregion CreateChildControls
        #endregion Declaring

        /// <summary>
        /// Refills the list, applying the same selection rules as the first fill.
        /// </summary>
        protected override void UpdateViewerOptions()
        {
            PopulateDropDownWithListItems();
        }

        /// <summary>
        /// Stores the first selected item in the model; if none is selected the model is left
        /// unchanged. The option is rebuilt from the item's value and text, so item ("Denmark",
        /// "dk") is saved as an option named dk.
        /// </summary>
        public override void SaveValue()
        {
            int count = 0;
            eDocument.Controls.DropDownList coreDropDown = (eDocument.Controls.DropDownList)this.CoreInputField;
            bool hasBlankItem = coreDropDown.InsertBlankItem;
            foreach (ListItem i in this.ddlDropDown.Items)
            {
                if (i.Selected)
                {
                    // The blank placeholder at index 0 clears the value instead of being stored as
                    // an option.
                    if (hasBlankItem && count == 0)
                    {
                        CoreChoiceControl.ClearValue(ViewerModel.ViewerContext.CoreModel, ContainerIdentificator);
                        break;
                    }
                    CoreChoiceControl.SetSelected(new eDocument.Controls.FieldOption(i.Value, i.Text, this.CoreChoiceControl), this.ViewerModel.ViewerContext.CoreModel, ContainerIdentificator);
                    break;
                }
                count++;
            }
        }
        #endregion Methods

        private void ddlDropDown_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.ViewerModel.ViewerSection.SaveValues();
            this.ViewerModel.ViewerSection.GiveFocusToFieldWithID = this.CoreField.InnerGuid;
            this.ViewerModel.ViewerSection.UpdateChildControls();
        }
    }
}
