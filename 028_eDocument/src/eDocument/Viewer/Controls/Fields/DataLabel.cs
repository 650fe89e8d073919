using eDocument.Viewer.Controls.Validators;
using eDocument.Viewer.Model;
using DataLabelBase = eDocument.Controls.DataLabel;

namespace eDocument.Viewer.Controls.Fields
{
	/// <summary>
	/// Data field which is readonly and only contains data
	/// Overridden to skip evaluation and to avoid double dataoutput.
	/// </summary>
	internal class DataLabel : Label, IInputField
	{
		#region IInputField Members

		/// <summary>
		/// Returns false since it not possible for the Label to have focus.
		/// </summary>
		public bool CanHaveFocus
		{
			// A data label is read-only display and never takes focus.
			get { return false; }
		}

		/// <summary>
		/// DataLabels have no core input field, always returns null.
		/// </summary>
		public eDocument.Controls.InputField CoreInputField
		{
			// There is no core input field. Callers must use IInput to reach the core data label.
			get { return null; }
		}

		public eDocument.Controls.IInput IInput
		{
			get { return (DataLabelBase)CoreField; }
		}

		/// <summary>
		/// DataLabels are always disabled.
		/// </summary>
		/// <returns></returns>
		public bool EvaluateEnabled()
		{
			// Always false, so the label is never treated as editable.
			return false;
		}

		/// <summary>
		/// DataLabel doesn't use validation.
		/// </summary>
		public BaseValidator ValidationFailedValidator
		{
			get { return null; }
		}


		/// <summary>
		/// DataLabels doesn't have any fallback, just returns empty string
		/// </summary>
		public string GiveFocusToFieldWithInnerGuidOnError
		{
			get { return string.Empty; }
		}

		#endregion

		/// <summary>
		/// Instantiates a new <see cref="DataLabel"/>.
		/// </summary>
		public DataLabel(ViewerModel viewerModel)
			: base(viewerModel)
		{

		}

		/// <summary>
		/// sets data to label
		/// </summary>
		public override void Construct(eDocument.Controls.Field field)
		{
			base.Construct(field);
			DataLabelBase dataLabel = (DataLabelBase)field;
			// The text comes from the model's data for this container rather than the caption, so
			// a label inside a grid row shows that row's value.
			lblLabel.Text = dataLabel.GetStringValue(this.ViewerModel.ViewerContext.CoreModel, ContainerIdentificator);
		}

		/// <summary>
		/// Override for skipping validation.
		/// </summary>
		/// <returns></returns>
		public eDocument.Controls.ValidateResult Validate()
		{
			// Always valid, since there is nothing the user can enter.
			return new eDocument.Controls.ValidateResult(true);
		}

		/// <summary>
		/// Override for skipping validation.
		/// </summary>
		/// <returns></returns>
		public eDocument.Controls.ValidateResult Validate(DOM.ValidationMode validationMode)
		{
			return new eDocument.Controls.ValidateResult(true);
		}

		/// <summary>
		/// Override for skipping validation.
		/// </summary>
		/// <returns></returns>
		public bool ValidateCustomValidations()
		{
			return true;
		}

		#region Methods



		/// <summary>
		/// Adds the webcontrol to the controls
		/// </summary>
		protected override void CreateChildControls()
		{
			base.CreateChildControls();

			// The data label is aligned like an input, using its input text alignment.
			lblLabel.Style.Add("text-align", ((DataLabelBase)this.coreField).InputTextAlignment);
		}
		#endregion
	}

}
