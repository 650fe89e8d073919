using System;
using System.Diagnostics.CodeAnalysis;
using System.Xml.Serialization;
using eDocument.Controls;
using eDocument.Core;
using eDocument.Controls.FieldRelations;
using Field = eDocument.Controls.Field;
using eDocument.Core.Model;
using eDocument.Viewer.Services;
using Common.Logging;

namespace eDocument.Viewer.Model.FieldRelation
{
	/// <summary>
	/// Static helpers that read the integration cache to fill choice fields and to look up
	/// dependent values for a field.
	/// </summary>
	internal sealed class IntegrationModel
    {
        static ILog log = LogManager.GetLogger(typeof(IntegrationModel));

		private IntegrationModel()
		{
		}

        #region New Methods

        /// <summary>
        /// Returns null rather than an empty array when no container matches, so callers can tell
        /// "no relation" from "no valid items".
        /// </summary>
        public static eDocument.Viewer.Services.IntegrationItem[] GetKeyValues(Guid subscriptionID, Field field, ICoreModel coreModel, IFieldIdentificator containerIdentificator)
        {
            var fieldRelationName = string.Empty;

            if (field == null)
            {
                throw new ArgumentNullException("field");
            }

            var itemContainer = GetContainer(field, subscriptionID);
            if (itemContainer != null)
            {
                // Ascending is the default when the field is not a choice control and so has no
                // sort direction of its own.
                var sortDirection = SortDirection.Ascending;
                var choiceControl = field as IChoiceControl;
                if (choiceControl != null)
                {
                    sortDirection = choiceControl.SortDirection;
                }

                return itemContainer.GetAllItems(true, sortDirection, field.FieldRelation, coreModel, subscriptionID, containerIdentificator);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// The named field relation takes precedence; the per-field key
        /// "IntegrationField.FieldID=&lt;guid&gt;" is only tried when no container exists under the
        /// name.
        /// </summary>
        internal static ItemContainer GetContainer(Field field, Guid subscriptionID)
        {
            ItemContainer itemContainer = null;
            if (field.FieldRelation != null &&
                field.FieldRelation.Name != null &&
                field.FieldRelation.Name.Length != 0)
            {
                itemContainer = IntegrationItemCache.GetItemContainer(subscriptionID, field.FieldRelation.Name);
            }
            if (itemContainer == null)
            {
                itemContainer = IntegrationItemCache.GetItemContainer(subscriptionID, "IntegrationField.FieldID=" + field.InnerGuid);
            }
            return itemContainer;
        }

        /// <summary>
        /// Determines if a field is a dependent field and needs to listen to events to auto-populate its value.
        /// This is usually determined by looking to see if the given FieldRelation.KeyField exists.
        /// </summary>
        /// <param name="field">The possible dependent field</param>
        /// <param name="model">A CoreModel for determining the visibility of the keyField for the given dependentField</param>
        /// <param name="containerIdentificator">An IFieldIdentificator that will be used in determining visibility of the keyField (model and containerIdentificator are optional);
        /// if passed null, the visibilty of the keyField will not be checked</param>
        public static bool IsDependentField(Guid subscriptionID, Field field, ICoreModel model, IFieldIdentificator containerIdentificator)
        {
            bool retVal = false;
            if (field.FieldRelation != null)
            {
                if (field.FieldRelation.KeyField != null && //there is a field that we are dependent on
                    (field.FieldRelation.KeyField).Field != field) //- the field isn't the same field that we are modifying
                {
                    IConditionable keyField = (field.FieldRelation.KeyField).Field;
                    if (keyField == null || ( 
                        keyField != null && keyField.EvaluateVisible(model, containerIdentificator, true) )) //- the keyField is visible
                    {
                        retVal = true;
                    }
                }
            }
            else
            {
                var itemContainer = IntegrationItemCache.GetItemContainer(subscriptionID, "IntegrationField.FieldID=" + field.InnerGuid);
                if (itemContainer != null)
                {
                    var keyFieldCaption = itemContainer.GetKeyFieldName("IntegrationField.FieldID=" + field.InnerGuid);
                    if (keyFieldCaption != null && keyFieldCaption.Length != 0)
                    {
                        retVal = true;
                    }
                }
            }
            return retVal;
        }

        /// <summary>
        /// Returns null whenever no container, key field, matching item or dependent value named
        /// like the field is found; only a missing field or an incomplete FieldRelation throws.
        /// </summary>
        public static eDocument.Viewer.Services.DependentValue GetDependentValue(Guid subscriptionID, Field field, ViewerModel viewerModel, IFieldIdentificator fieldContainer)
        {
            log.Debug("GetDependentValue() start");

            if (field == null)
            {
                throw new ArgumentNullException("field");
            }

            ItemContainer itemContainer = null;
            if (field.FieldRelation != null)
            {
                // These checks only run when FieldRelation is set; a field without one skips
                // straight to the per-field container lookup.
                if (field.FieldRelation.Name == null ||
                    (field.FieldRelation.Name != null && field.FieldRelation.Name.Length == 0))
                {   //Throw exception if no fieldRelationName is defined
                    throw new ArgumentException("field.FieldRelation.Name cannot be null or empty string. Cannot retrieve items.","field");
                }

                if (field.FieldRelation.KeyField == null)
                {   //Throw exception if no keyField is defined
                    throw new ArgumentException("field.FieldRelation.KeyField cannot be null. Cannot retrieve items.","field");
                }

                if ((field.FieldRelation.KeyField).Field == null)
                {   //Throw exception if no FieldRelation.KeyField is defined
                    throw new ArgumentException("field.FieldRelation.KeyField.Field cannot be null. Cannot retrieve items.","field");
                }

                itemContainer = IntegrationItemCache.GetItemContainer(subscriptionID, field.FieldRelation.Name);
            }

            if (itemContainer == null)
            {
                itemContainer = IntegrationItemCache.GetItemContainer(subscriptionID, "IntegrationField.FieldID=" + field.InnerGuid);
            }

            eDocument.Viewer.Services.DependentValue dependentValue = null;
            if (itemContainer != null)
            {
                Field keyField = null;
                IChoiceControl keyChoiceControl = null;
                if (field.FieldRelation != null)
                {
                    keyField = (field.FieldRelation.KeyField).Field;
                }
                else
                {
                    var keyFieldCaption = itemContainer.GetKeyFieldName("IntegrationField.FieldID=" + field.InnerGuid);
                    if (keyFieldCaption != null)
                    {
                        //XXX: keyFieldCaption should always be a GUID referering to a field, see Dispatcher2:CreateIntegrationItemContainers
                        //     BUT this is also not always the case. The consumer of the service might use captions to
                        //     mark its fields, because it didn't know the GUIDs (if it didn't use the priroRo WebApp)?
                        var index = keyFieldCaption.IndexOf("IntegrationField.FieldID=");
                        if (index != -1)
                        {
                            // Cuts the prefix off the start, which is only correct when the prefix
                            // sits at position 0; a caption without it is used unchanged as the
                            // field key.
                            keyFieldCaption = keyFieldCaption.Substring("IntegrationField.FieldID=".Length);
                        }

                        var viewerField = (eDocument.Viewer.Controls.Fields.IField)viewerModel.ViewerSection.ViewerFields[keyFieldCaption];
                        if (viewerField != null)
                        {
                            keyField = viewerField.CoreField;
                        }
                    }
                }
                if (keyField != null)
                {
                    keyChoiceControl = keyField as IChoiceControl;

                    string keyFieldValue = null;
                    string keyFieldCaption = null;

                    //Set fieldContainer equal to the panel row instance that the current field is in
                    var keyFieldContainer = fieldContainer;

                    //If fieldContainer is null and the keyField is not on a panel, then set the fieldContainer to null.  
                    //This is necessary in EvaluateDisplayProperty to find all panelRowInstances that include fieldContainer.
                    if (keyField.ParentPanel == null && field.ParentPanel != null)
                        keyFieldContainer = null;

                    //Panel bug fix
                    //If fieldContainer is not null but the keyField does not have a parent panel, then set the fieldContainer to the first panel row instance.
                    // This is necessary for EvaluateVisible which fails if the IFieldContainer is a panel row instance and the field is not on a panel.
                    // ie. Panel > Panel > TextBox where Panel is in a TabPanelCollection will cause EvaluateVisible to fail for the TextBox.
                    if (keyField.ParentPanel != null && field.ParentPanel == null)
                        if (keyField.ParentPanel.GetPanelRowInstanceCount(viewerModel.ViewerContext.CoreModel, null) > 0)
                            foreach(PanelRowInstance panelRowInstance in keyField.ParentPanel.GetPanelRowInstances(viewerModel.ViewerContext.CoreModel, null))
                            {
                                keyFieldContainer = new FieldIdentificator(panelRowInstance.OuterGuid);
                                break;
                            }
                    
                    if (keyChoiceControl != null)
                    { //Have to do it this way, since keyChoiceControl is an IFieldHost, 
                      //and can have child options with the same value (for now)
                        var selectedOptions = keyChoiceControl.GetSelectedOptions(viewerModel.ViewerContext.CoreModel, keyFieldContainer);
                        if (selectedOptions != null && selectedOptions.Length > 0)
                        {
                            // Only the first selected option is used as the key value.
                            keyFieldValue = selectedOptions[0].Name;
                            keyFieldCaption = selectedOptions[0].Caption;
                        }
                    }
                    else
                    {
                        keyFieldValue = keyField.GetStringValue(viewerModel.ViewerContext.CoreModel, keyFieldContainer);
                    }

                    // A missing value becomes an empty string, which never matches a stored item
                    // because empty key values are refused when items are added.
                    if (keyFieldValue == null){ keyFieldValue = string.Empty; }

                    eDocument.Viewer.Services.IntegrationItem item = itemContainer.GetItem(keyFieldValue);

                    //If no item exists for the given keyFieldValue, then try getting the option by keyFieldCaption
                    //This is necessary for non dropdownlist keyChoiceControls
                    if (item == null && keyFieldCaption != null)
                    {
                        item = itemContainer.GetItem(keyFieldCaption);
                    }

                    if (item != null)
                    {
                        if (item.DependentValue != null && item.DependentValue.Length != 0)
                        {
                            for (int i = 0; i < item.DependentValue.Length; i++)
                            {
                                if (item.DependentValue[i] != null)
                                {
                                    // The dependent value is matched by field name, ignoring case,
                                    // and the first match wins.
                                    if (string.Compare(item.DependentValue[i].FieldName, ((INameable)field).Name, true) == 0)
                                    {
                                        dependentValue = item.DependentValue[i];
                                        log.Debug("Found container, item, and dependentValue = " + dependentValue.FieldValue);
                                        break;
                                    }
                                }
                            }

                            if (dependentValue == null)
                            {
                                log.Debug("No DependentValue with FieldName = " + ((INameable)field).Name + " was found in the item. Exiting with null.");
                            }
                        }
                    }
                    else
                    {
                        log.Debug("No Item found in Container for the given keyFieldValue = " + keyFieldValue + ". Exiting with null.");
                    }
                }
                else
                {
                    log.Debug("No ItemContainer found for <subscriptionID>_<fieldRelationName>: " + subscriptionID + "_" + (field.FieldRelation != null ? field.FieldRelation.Name : "<null>") + ". Exiting with null.");
                }
            }
            else
            {
                log.Debug("No keyField found for the dependentField.");
            }

            log.Debug("GetDependentValue() end");
            return dependentValue;
        }

        #endregion
    }
}
