/*
 * Binds a hidden HTML input to a field value in the document model. Construct loads the model
 * value into the input and hides the wrapper. CreateChildControls adds the input and, for
 * dependent fields, replaces its value with one from the integration model. SaveValue writes the
 * trimmed posted value back unless the field is dependent.
 */
using System;

using Common.Logging;

using eDocument.Controls;
using eDocument.Controls.Validators;
using eDocument.DOM;
using eDocument.Viewer.Model;
using eDocument.Viewer.Services;

namespace eDocument.Viewer.Controls.Fields
{
    /// <summary>
    /// Provides a 1 way binding of a value in an HtmlControl Hidden box to the XML.
    /// </summary>
    internal class HiddenBox : Field, ISaveableField
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(HiddenBox).FullName);
        #region Fields
        /// <summary>
        /// Created in Construct; before that, StringValue returns an empty string and ignores
        /// writes.
        /// </summary>
        protected System.Web.UI.HtmlControls.HtmlInputHidden hidden;
        #endregion Fields

        #region Properties
        public override string StringValue
        {
            get {
                string s = "";
                if (this.hidden != null)
                {
                    s = this.hidden.Value;
                }
                return s;
            }
            set { 
                if (this.hidden != null)
                {
                    this.hidden.Value = value;
                }
            }
        }
        #endregion Properties

        #region Constructors
        public HiddenBox(eDocument.Viewer.Model.ViewerModel viewerModel)
            : base(viewerModel)
        {

        }
        #endregion Constructors

        public override void Construct(eDocument.Controls.Field field)
        {
            base.Construct(field);
            eDocument.Controls.HiddenBox coreHidden = (eDocument.Controls.HiddenBox)field;
            this.hidden = new System.Web.UI.HtmlControls.HtmlInputHidden();
            this.hidden.Value = coreHidden.GetStringValue(base.ViewerModel.ViewerContext.CoreModel, ContainerIdentificator);
            this.hidden.EnableViewState = this.EnableViewState;
            // The wrapper itself is hidden with display:none.
            this.Style["display"] = "none";
            this.hidden.ID = coreHidden.InnerGuid;
        }

        #region CreateChildControls
        protected override void CreateChildControls()
        {
            this.Controls.Add(this.hidden);
            AppendIntegrationFieldValues();
        }
        #endregion CreateChildControls

        /// <summary>
        /// Dependent fields are skipped, since AppendIntegrationFieldValues supplies their value;
        /// surrounding spaces are trimmed, so " 42 " is stored as "42".
        /// </summary>
        public void SaveValue()
        {
            if (this.hidden != null && this.CoreField != null)
            {
				if (!this.IsDependentField)
				{
                	this.CoreField.SetStringValue(this.hidden.Value.Trim(), this.ViewerModel.ViewerContext.CoreModel, ContainerIdentificator);
				}
            }
        }

		/// <summary>
		/// For dependent fields, the integration model's value replaces both the hidden input and
		/// the model value; when none is found, both are emptied. Other fields are left untouched.
		/// </summary>
		protected void AppendIntegrationFieldValues()
        {
			if (this.IsDependentField)
			{
				log.Debug("ViewerModel.IntegrationModel is not null and the Field has a FieldRelation. Retrieving DependentValue from IntegrationModel.");
				// If field is a dependent value, get that specific value
				DependentValue integrationDependentValue = eDocument.Viewer.Model.FieldRelation.IntegrationModel.GetDependentValue(this.ViewerModel.ViewerContext.SubscriptionContext.SubscriptionID, this.coreField, this.ViewerModel, ContainerIdentificator);
				if (integrationDependentValue != null)
				{
					log.Debug("Found DependentValue = " + integrationDependentValue.FieldValue);
					hidden.Value = integrationDependentValue.FieldValue;
					CoreField.SetStringValue(integrationDependentValue.FieldValue, this.ViewerModel.ViewerContext.CoreModel, ContainerIdentificator);
				}
				else
				{
					hidden.Value = String.Empty;
					CoreField.ClearValue(this.ViewerModel.ViewerContext.CoreModel, ContainerIdentificator);	
				}
			}
		}
    }
}
