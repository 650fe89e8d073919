/*
 * A postal code box that looks up the city for the typed code and writes it into another field
 * named by its core field. The lookup runs in the text box's TextChanged handler. Auto postback is
 * switched on only when both fields share a parent; otherwise the change is handled on the next
 * postback. The handler stores the code, sets or clears the "InvalidZipCode" meta value, restores
 * focus to this row and tab position, and rebuilds the section.
 */
#region

using System;
using System.Configuration;
using System.Web.UI;
using System.Web.UI.WebControls;
using eDocument.Controls;
using eDocument.Viewer.Common;
using eDocument.Viewer.Model;
using eDocument.Viewer.Model.Context;
using Common.Logging;

#endregion

namespace eDocument.Viewer.Controls.Fields
{
    internal class PostalCodeBoxCityLookup : PostalCodeBox
    {
        #region Constructors

        public PostalCodeBoxCityLookup(Model.ViewerModel viewerModel)
            : base(viewerModel)
        {
        }

        #endregion

        #region SubControls

        protected override void CreateChildControls()
        {
            // The base call creates txtTextBox, so it must come before the handler is attached.
            base.CreateChildControls();

            if (HasFieldToUpdate())
            {
                this.txtTextBox.TextChanged += txtTextBox_TextChanged;

                if (this.ShouldAutoPostBack())
                {
                    this.txtTextBox.AutoPostBack = true;
                }
            }
        }

        /// <summary>
        /// This is false when the core field names no target, or names itself as the target.
        /// </summary>
        private bool HasFieldToUpdate()
        {
            bool foundFieldToUpdateIn = false;

            eDocument.Controls.PostalCodeBoxCityLookup coreLookup = (eDocument.Controls.PostalCodeBoxCityLookup)this.coreField;
            if (coreLookup.HasFieldToUpdate)
            {
                if (coreLookup.FieldToUpdate != coreLookup)
                {
                    foundFieldToUpdateIn = true;
                }
            }

            return foundFieldToUpdateIn;
        }

        /// <summary>
        /// Reads FieldToUpdate without a null check, so it is only called after HasFieldToUpdate
        /// returned true.
        /// </summary>
        private bool ShouldAutoPostBack()
        {
            bool parentFieldIsSame = false;

            eDocument.Controls.PostalCodeBoxCityLookup coreLookup = (eDocument.Controls.PostalCodeBoxCityLookup)this.coreField;

            if (coreLookup.FieldToUpdate.Parent == coreLookup.Parent)
            {
                parentFieldIsSame = true;
            }

            return parentFieldIsSame;
        }

        #endregion

        #region Eventhandlers

        private static readonly ILog log = LogManager.GetLogger(typeof(PostalCodeBoxCityLookup).FullName);

        // Updates the city field from the postal code when the text changes
        private void txtTextBox_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // No lookup runs while the model already holds an error.
                if (!ViewerModel.IsError)
                {
                    if (HasFieldToUpdate())
                    {
                        // The section's values are saved first; then the trimmed code is written
                        // explicitly before the lookup.
                        ViewerModel.ViewerSection.SaveValues();

                        eDocument.Controls.PostalCodeBoxCityLookup coreLookup = (eDocument.Controls.PostalCodeBoxCityLookup)this.coreField;

                        string postalCodeText = this.txtTextBox.Text.Trim();
                        coreLookup.SetStringValue(postalCodeText, ViewerModel.ViewerContext.CoreModel, ContainerIdentificator);

                        string cityName = string.Empty;

                        // There are four outcomes. An empty code clears the meta and empties the
                        // city. A repository error clears the meta, raises the error and returns
                        // without touching the city or rebuilding. An unknown code writes
                        // CityNotFoundText and sets the meta to "x". A found city clears the meta.
                        if (!string.IsNullOrEmpty(postalCodeText))
                        {
                            DefaultErrorInformation error;
                            cityName = Viewer.Model.Context.Cache.ZipCodeRepository.GetCityNameFromZipCode(ViewerModel.ConfigurationSettings, postalCodeText, out error);

                            if (error != null)
                            {
                                coreLookup.SetMeta("InvalidZipCode", null, ViewerModel.ViewerContext.CoreModel, ContainerIdentificator);
                                ViewerModel.RaiseError(error);
                                return;
                            }
                            else if (string.IsNullOrEmpty(cityName))
                            {
                                cityName = coreLookup.CityNotFoundText;
                                coreLookup.SetMeta("InvalidZipCode", "x", ViewerModel.ViewerContext.CoreModel, ContainerIdentificator);
                            }
                            else
                            {
                                coreLookup.SetMeta("InvalidZipCode", null, ViewerModel.ViewerContext.CoreModel, ContainerIdentificator);
                            }
                        }
                        else
                        {
                            coreLookup.SetMeta("InvalidZipCode", null, ViewerModel.ViewerContext.CoreModel, ContainerIdentificator);
                        }

                        // Update the corresponding city
                        coreLookup.FieldToUpdate.SetStringValue(cityName, ViewerModel.ViewerContext.CoreModel, ContainerIdentificator);

                        // The row's outer guid and the tab index let PanelRowInstance find this
                        // row and move focus on to the field after this one when the section is
                        // rebuilt.
                        if (ContainerIdentificator != null)
                            ViewerModel.ViewerSection.GiveFocusToRowWithID = ContainerIdentificator.OuterGuid;

                        ViewerModel.ViewerSection.CurrentFocusedFieldTabIndex = coreLookup.TabIndex.ToString();

                        ViewerModel.ViewerSection.UpdateChildControls();
                    }
                }
            }
            catch
            {
                // The exception is recorded on the field and then rethrown unchanged.
                RegisterException();
                throw;
            }
        }
        #endregion
    }
}
