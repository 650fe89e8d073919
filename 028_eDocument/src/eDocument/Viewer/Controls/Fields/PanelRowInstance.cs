/*
 * Renders one repeated row of a core panel as an absolutely or relatively placed Web Forms panel.
 * Construct copies the core panel's size and border, places the row by its position, and creates a
 * viewer field for each core field with IDs prefixed by the row instance ID. It wires event
 * listeners to fields created earlier in the same row and registers every field both here and in
 * the parent viewer panel. It also picks the row's focus field and may add a delete link whose
 * click raises Delete. SaveValue, Validate and IsEmpty act on what Construct set up, so Construct
 * has to run first.
 */
#region

using System;
using System.Collections;
using System.Collections.Generic;
using System.Web.UI;
using System.Web.UI.WebControls;
using eDocument.Controls;
using eDocument.Core.Model;
using eDocument.Viewer.Common;
using eDocument.Viewer.Model;
using eDocument.Viewer.Model.Context;
using eDocument.Viewer.Resources;
using eDocument.Viewer.Util;
using LinkButton = System.Web.UI.WebControls.LinkButton;

#endregion

namespace eDocument.Viewer.Controls.Fields
{
    internal class PanelRowInstance : System.Web.UI.WebControls.Panel
    {
        /// <summary>
        /// Zero-based position of the row, set in Construct from the one-based rowCount; it stays 0
        /// until Construct runs.
        /// </summary>
        public int RowIndex
        {
            get { return rowIndex; }
        }

        /// <summary>
        /// The row removes nothing itself: a click on the delete link only raises this event, and a
        /// subscriber has to act on it.
        /// </summary>
        public event EventHandler Delete;

        /// <summary>
        /// With no subscriber attached, a delete click does nothing.
        /// </summary>
        private void OnDelete(EventArgs e)
        {
            if (Delete != null)
            {
                Delete(this, e);
            }
        }

        #region properties

        /// <summary>
        /// While set, SaveValue writes no field of this row, but Validate still checks them.
        /// </summary>
        public bool IsMarkedForDeletion { get; set; }

        /// <summary>
        /// viewerFields is created here, so ViewerFields is an empty list rather than null before
        /// Construct.
        /// </summary>
        public PanelRowInstance(ViewerModel viewerModel)
        {
            this.viewerModel = viewerModel;

            this.viewerFields = new ArrayList();
        }

        public eDocument.Controls.PanelRowInstance CorePanelRowInstance
        {
            get { return this.corePanelRowInstance; }
        }

        private InputField FocusField
        {
            get { return this._focusField; }
        }

        /// <summary>
        /// Returns the focus field's unique ID rewritten by UpdateUniqueFieldID to include the core
        /// panel's Id. It is null when no input field qualified during Construct.
        /// </summary>
        public string UniqueFocusFieldID
        {
            get
            {
                if (FocusField != null)
                {
                    string focusFieldUniqueId = FocusField.UniqueFocusFieldID;
                    focusFieldUniqueId = UpdateUniqueFieldID(focusFieldUniqueId);
                    return focusFieldUniqueId;
                }
                else
                {
                    return null;
                }
            }
        }

        public ArrayList ViewerFields
        {
            get { return viewerFields; }
        }

        #endregion
        #region SubControls

        /// <summary>
        /// rowCount is the one-based position of this row: the label shows it, and the row index
        /// and vertical offset are derived from it.
        /// </summary>
        public void Construct(eDocument.Controls.Panel corePanel, eDocument.Viewer.Controls.Fields.Panel viewerPanel,
            eDocument.Controls.PanelRowInstance panelRowInstance, int rowCount)
        {
            this.corePanelRowInstance = panelRowInstance;
            this.corePanel = corePanel;

            // Save
            isShowingRowNumber = corePanel.ShowRowNumber;
            isEnablingDelete = corePanel.EnableDelete;
            this.rowIndex = rowCount - 1;

            // The row instance ID prefixes every field ID and every key in the local field map, so
            // it has to be set before the field loop.
            ID = panelRowInstance.RowInstanceID;

            Width = corePanel.Width;
            Height = corePanel.Height;

            if (corePanel.ShowBorder)
            {
                BorderWidth = Unit.Pixel(1);
                BorderColor = System.Drawing.Color.LightGray;
            }

            // Create controls
            if (corePanel.ShowRowNumber)
            {
                // The row number label sits at the row's top-left corner.
                System.Web.UI.WebControls.Label lblRowNumber = new System.Web.UI.WebControls.Label();
                lblRowNumber.Style.Add("LEFT", "0px");
                lblRowNumber.Style.Add("TOP", "0px");
                lblRowNumber.Style.Add("POSITION", "absolute");
                lblRowNumber.Text = rowCount.ToString();
                Controls.Add(lblRowNumber);
            }

            // Row position are line oriented and built top-down
            int xPixelsToNextRow = 0;
            // Each earlier row takes its height plus the spacing. For example, Height 100,
            // SpaceBetweenRows 10 and rowCount 3 give 110 * 2 = 220, or 240 with the built-in
            // caption.
            int yPixelsToNextRow = (corePanel.Height + corePanel.SpaceBetweenRows)*(rowCount - 1);

            if (this.corePanel.ShowBuiltInCaption)
                yPixelsToNextRow += 20; // BuiltInCaptionPixels

            // The add button goes just below this row's bottom edge, which is 340 in the example
            // above. Each constructed row overwrites the value, so the row constructed last
            // decides it.
            viewerPanel.AddButtonYPosition = yPixelsToNextRow + corePanel.Height;

            // Place the row
            this.Style.Add("LEFT", xPixelsToNextRow.ToString() + "px");
            this.Style.Add("TOP", yPixelsToNextRow.ToString() + "px");

            // Absolute positioning is only used when the panel is not relative (this core's pages
            // have no layout setting: their fields stand at XPos/YPos); otherwise the row flows in
            // place.
            if (this.corePanel.UseRelativePositioning == false)
                this.Style.Add("POSITION", "absolute");
            else
                this.Style.Add("POSITION", "relative");

            int tabCount = 0;
            // Holds the fields already created in this row, keyed by row instance ID, "_" and
            // inner guid. A listener can therefore only be wired to fields that come before it in
            // corePanel.Fields.
            Dictionary<string, Field> fields = new Dictionary<string, Field>();
            // Create fields
            int count = this.corePanel.GetPanelRowInstanceCount(viewerModel.ViewerContext.CoreModel, null);
            int collectionCount = 0;
            int coreFieldCount = this.corePanel.Fields.Count;
            bool lookForNewTabIndex = false;
            string fieldToGiveFocusTo = null;
            // Fields
            foreach (global::eDocument.Controls.Field coreField in corePanel.Fields)
            {
                // An input field adds a tab stop unless it is the last core field of the last row.
                // For example, with 3 rows of 4 input fields, TabsToAdd grows by 4, 4 and 3.
                // collectionCount counts every core field, so when the last core field is not an
                // input, no field is held back.
                bool addTab = false;
                collectionCount++;

                global::eDocument.Controls.InputField tabCoreInputField = coreField as global::eDocument.Controls.InputField;
                if (tabCoreInputField != null)
                {
                    if (CorePanelRowInstance != null)
                    {
                        if (this.viewerModel != null)
                        {
                            addTab = true;
                            if (rowCount == count && collectionCount == coreFieldCount)
                                addTab = false;
                        }
                    }
                }

                // The identificator carries the row ID, so the viewer field reads and writes this
                // row's values.
                Field viewerField = ViewerFieldFactory.GetViewerField(coreField, this.viewerModel,
                    new FieldIdentificator(ID), true);
                // A core field with no Web Forms control is not drawn.
                if (viewerField == null)
                    continue;

                // The tab is counted only once a viewer field exists, so core fields without a
                // control add none.
                if (addTab)
                    this.viewerModel.TabsToAdd++;

                // For example, RowInstanceID "R2" and field ID "F" give "R2_F", which keeps IDs
                // unique across rows.
                viewerField.ID = panelRowInstance.RowInstanceID + "_" + viewerField.ID;
                // Two core fields with the same inner guid in one panel would make Add throw.
                fields.Add(panelRowInstance.RowInstanceID + "_" + viewerField.CoreField.InnerGuid, viewerField);

                if (viewerField is IEventListener)
                {
                    IEventListener vControl = viewerField as IEventListener;

                    if (vControl.FieldToListenToInnerGuid != null)
                    {
                        // Targets that are not yet in the map, because they come later in the
                        // field order, are skipped without notice.
                        foreach (string fieldToListentTo in vControl.FieldToListenToInnerGuid)
                        {
                            string fieldId = panelRowInstance.RowInstanceID + "_" + fieldToListentTo;
                            if (fields.ContainsKey(fieldId))
                            {
                                Field f = fields[fieldId];
                                if (f != null)
                                {
                                    vControl.RegisterEventListener(f);
                                }
                            }
                        }
                    }
                }

                // Non-visual fields are not rendered, but they are still added to ViewerFields and
                // the panel below, so SaveValue and Validate reach them.
                if (!(coreField is INonVisual))
                {
                    Controls.Add(viewerField);
                }

                viewerField.ParentFieldContainer = viewerPanel;

                ViewerFields.Add(viewerField);

                // This key is the row ID plus the inner guid with no underscore, unlike the local
                // map's key. The Contains check keeps the first field registered under a key.
                if (!viewerPanel.ViewerFields.Contains(this.ID + viewerField.CoreField.InnerGuid))
                    viewerPanel.ViewerFields.Add(this.ID + viewerField.CoreField.InnerGuid, viewerField);

                // The focus field is the first input field whose core field is enabled, or whose
                // core field cannot be disabled at all.
                if (_focusField == null)
                {
                    if (viewerField is InputField)
                    {
                        if (viewerField.CoreField != null && viewerField.CoreField is IDisableable)
                        {
                            IDisableable disableableCoreField = (IDisableable) viewerField.CoreField;
                            if (disableableCoreField.Enabled)
                            {
                                this._focusField = (InputField) viewerField;
                            }
                        }
                        else
                        {
                            this._focusField = (InputField) viewerField;
                        }
                    }
                }

                // A focus target is chosen only in the row whose ID equals GiveFocusToRowWithID.
                // It is the field named by GiveFocusToFieldWithID, or else the next qualifying
                // input after the field whose TabIndex equals CurrentFocusedFieldTabIndex. For
                // example, if the edited field has tab index "5", then lookForNewTabIndex turns
                // true there and the next enabled input becomes the target. A FileBox qualifies
                // even when it cannot be disabled.
                if (string.IsNullOrEmpty(fieldToGiveFocusTo))
                {
                    if (!global::eDocument.Viewer.Model.Context.ViewerContext.IsShowingSummaryPage ||
                        !global::eDocument.Viewer.Model.Context.ViewerContext.IsShowingSummaryPage)
                    {
                        if (viewerField is InputField)
                        {
                            if (viewerField.Enabled)
                            {
                                if (coreField != null && this.viewerModel.ViewerSection != null)
                                {
                                    if (this.ID == this.viewerModel.ViewerSection.GiveFocusToRowWithID)
                                    {
                                        eDocument.Controls.InputField coreInputField = coreField as eDocument.Controls.InputField;
                                        if (coreInputField != null)
                                        {
                                            if (coreField.InnerGuid == this.viewerModel.ViewerSection.GiveFocusToFieldWithID ||
                                                lookForNewTabIndex)
                                            {
                                                IDisableable disableableField = coreInputField as IDisableable;
                                                if ((disableableField != null && disableableField.Enabled) || coreInputField is eDocument.Controls.FileBox)
                                                {
                                                    fieldToGiveFocusTo = ((InputField) viewerField).UniqueFocusFieldID;
                                                }
                                            }
                                            else if (!String.IsNullOrEmpty(this.viewerModel.ViewerSection.CurrentFocusedFieldTabIndex))
                                            {
                                                if (coreInputField != null)
                                                {
                                                    // Convert.ToInt32 throws when the stored tab index
                                                    // is not a number.
                                                    if (coreInputField.TabIndex == Convert.ToInt32(this.viewerModel.ViewerSection.CurrentFocusedFieldTabIndex))
                                                        lookForNewTabIndex = true;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                tabCount++;
            }

            // The section's focus target is replaced by the rewritten unique ID of the chosen
            // field, in place of the inner guid it held before.
            if (!string.IsNullOrEmpty(fieldToGiveFocusTo))
                this.viewerModel.ViewerSection.GiveFocusToFieldWithID = UpdateUniqueFieldID(fieldToGiveFocusTo);

            // The delete link is added only when the core panel allows deletion and the viewer
            // panel itself is enabled.
            if (corePanel.EnableDelete && viewerPanel.EvaluateEnabled())
            {
                WebControl b = GetDeleteButton();
                Controls.Add(b);
            }
        }

        /// <summary>
        /// The link text comes from the core panel's DeleteRowText, or from the "Row_DeleteText"
        /// resource in the core model's UI culture when that is null. The link is pinned at right 0
        /// and top equal to the panel height. It is still rendered when rows cannot be removed, but
        /// disabled.
        /// </summary>
        private WebControl GetDeleteButton()
        {
            WebControl visualButton = null;

            string buttonText = corePanel.DeleteRowText;
            if (buttonText == null)
                buttonText =
                    TextProperties.ResourceManager.GetString("Row_DeleteText",
                        new System.Globalization.CultureInfo(viewerModel.ViewerContext.CoreModel.EffectiveUICulture));

            LinkButton button = new LinkButton();
            button.Text = buttonText;
            button.Click += DeleteButton_Click;

            visualButton = button;

            // Position the button in the right corner of the row
            int xPixelsToButton = 0;
            int yPixelsToButton = corePanel.Height;

            visualButton.Style.Add("RIGHT", xPixelsToButton.ToString() + "px");
            visualButton.Style.Add("TOP", yPixelsToButton.ToString() + "px");
            visualButton.Style.Add("POSITION", "absolute");

            if (!corePanel.CanRemoveRowInstances(this.viewerModel.ViewerContext.CoreModel))
                visualButton.Enabled = false;

            return visualButton;
        }

        /// <summary>
        /// Inserts "_" plus the core panel's Id right after the first occurrence of the section ID.
        /// For example, section "S", ID "S_R2_F" and panel Id "P" give "S_P_R2_F". The input is
        /// expected to contain the section ID; without a section, the ID is returned unchanged.
        /// </summary>
        private string UpdateUniqueFieldID(string uniqueFieldID)
        {
            if (this.viewerModel.ViewerSection != null)
            {
                //OuterGuid is identicaly for all instances of the PanelRows and should not be used for seeking focuss on this container
                string OutherIDRow = ((eDocument.Controls.Field) this.corePanel).Id;
                string s = this.viewerModel.ViewerSection.ID;
                int sLength = s.Length;
                int focusFieldIDPosition = uniqueFieldID.IndexOf(s);
                uniqueFieldID = uniqueFieldID.Insert(focusFieldIDPosition + sLength, "_" + OutherIDRow);

                return uniqueFieldID;
            }
            else
            {
                return uniqueFieldID;
            }
        }

        // Instructs all the child fields to save their values
        public void SaveValue()
        {
            // Each input field gets this row's identificator just before saving, so its value
            // lands in this row instance. Non-input entries are skipped.
            if (!this.IsMarkedForDeletion)
            {
                for (int i = 0; i < this.ViewerFields.Count; i++)
                {
                    InputField field = this.ViewerFields[i] as InputField;
                    if (field != null)
                    {
                        field.ContainerIdentificator = new FieldIdentificator(this.ID);
                        field.SaveValue();
                    }
                }
            }
        }

        /// <summary>
        /// The loop does not stop at the first failure, so every input field runs its validation.
        /// An empty row yields true.
        /// </summary>
        public bool Validate()
        {
            bool isValid = true;
            for (int i = 0; i < this.ViewerFields.Count; i++)
            {
                // Tar medvetet bara emot InputFields som vi skapat!
                if (this.ViewerFields[i] is InputField)
                {
                    if (!(bool) ((InputField) this.ViewerFields[i]).Validate())
                        isValid = false;
                }
            }

            return isValid;
        }

        /// <summary>
        /// Depends on the core row instance set in Construct.
        /// </summary>
        public bool IsEmpty()
        {
            return this.CorePanelRowInstance.IsEmpty(this.viewerModel.ViewerContext.CoreModel);
        }

        #endregion

        #region EventHandlers

        private void DeleteButton_Click(Object sender, EventArgs e)
        {
            // Trigga ett event i parent
            OnDelete(e);
        }

        #endregion

        #region Fields

        private bool isShowingRowNumber;
        private bool isEnablingDelete;
        private int rowIndex;
        private InputField _focusField;
        private ViewerModel viewerModel;

        private ArrayList viewerFields;

        private eDocument.Controls.PanelRowInstance corePanelRowInstance;
        private eDocument.Controls.Panel corePanel;

        #endregion
    }
}
