/*
 * Viewer-side field that wraps a core validator and has no value of its own. It can take focus
 * only when the core validator resolves a field to validate against the current core model.
 * Validate runs the core validator for this field's container. On failure it registers a viewer
 * validator carrying the error message with the ViewerModel, so the page can show that message.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using eDocument.Controls.Validators;
using eDocument.Controls;
using eDocument.Core.Model;

namespace eDocument.Viewer.Controls.Fields
{
	internal class BaseValidator : Field, IValidationable, IFocusable
	{
		public BaseValidator(eDocument.Viewer.Model.ViewerModel viewerModel)
			: base(viewerModel)
		{

		}

		/// <summary>
		/// A validator holds no value, so both reading and writing throw NotSupportedException.
		/// </summary>
		public override string StringValue
		{
			get
			{
				throw new NotSupportedException("The method or operation is not supported.");
			}
			set
			{
				throw new NotSupportedException("The method or operation is not supported.");
			}
		}

		/// <summary>
		/// True only when the core validator finds the input it validates in the current core
		/// model.
		/// </summary>
		public bool CanHaveFocus
		{
			get 
			{
				eDocument.Controls.Validators.BaseValidator coreBaseValidator = (eDocument.Controls.Validators.BaseValidator)CoreField;
				IInput coreInputField = coreBaseValidator.GetFieldToValidate(this.ViewerModel.ViewerContext.CoreModel);
				return (coreInputField != null);
			}
		}

		public eDocument.Controls.ValidateResult Validate()
		{
			eDocument.Controls.Validators.BaseValidator coreBaseValidator = (eDocument.Controls.Validators.BaseValidator)CoreField;
			eDocument.Controls.ValidateResult validateResult = coreBaseValidator.Validate(new eDocument.Controls.ValidateRequest(this.ViewerModel.ValidationMode, this.ViewerModel.ViewerContext.CoreModel, this.ViewerModel.ViewerContext.Iterator.Document, this.ContainerIdentificator));
			// Only failures add a viewer validator, so valid results leave the model's validator
			// list unchanged.
			if (validateResult.IsValid == false)
			{
				eDocument.Viewer.Controls.Validators.BaseValidator viewerBaseValidator = new eDocument.Viewer.Controls.Validators.BaseValidator(this.ViewerModel);
				viewerBaseValidator.ErrorMessage = validateResult.ErrorMessage;
				this.ViewerModel.AddValidator(viewerBaseValidator);
			}

			return validateResult;
		}

		/// <summary>
		/// Always null, so no inner field is named for focus when validation fails.
		/// </summary>
		public string GiveFocusToFieldWithInnerGuidOnError
		{
			get
			{
				return null;
			}
		}
	}
}
