/*
 * Turns a core document field into the matching viewer field and returns null when no branch
 * matches the field's type. The public entry builds the viewer object, links it back to its core
 * field and container identificator, and optionally runs its Construct step. The private helper
 * only picks and creates the viewer type. It walks one ordered chain of type tests in which the
 * first match wins. Creating a calculation field also changes the core model, because its output
 * fields are updated while the viewer object is built.
 */
namespace eDocument.Viewer.Model {
	/// <summary>
	/// Stateless mapper whose members are all static; the private constructor stops anyone from
	/// creating an instance.
	/// </summary>
	internal sealed class ViewerFieldFactory {

		private ViewerFieldFactory() { }

		/// <summary>
		/// Returns null for an unrecognised core field type and skips all setup in that case. With
		/// constructViewerField false, the caller gets a linked but unconstructed field and must
		/// call Construct itself before relying on what it sets up.
		/// </summary>
		public static eDocument.Viewer.Controls.Fields.Field GetViewerField(eDocument.Controls.Field coreField, ViewerModel viewerModel, eDocument.Core.Model.IFieldIdentificator containerIdentificator, bool constructViewerField) {
			eDocument.Viewer.Controls.Fields.Field viewerField = GetViewerFieldHelper(coreField, viewerModel, containerIdentificator);
			if (viewerField != null) {
				// Both links are assigned before Construct runs, so they are already in place when
				// Construct is called.
				viewerField.ContainerIdentificator = containerIdentificator;
				viewerField.CoreField = coreField;
				if (constructViewerField)
					viewerField.Construct(coreField);
			}
			return viewerField;
		}

		private static eDocument.Viewer.Controls.Fields.Field GetViewerFieldHelper(eDocument.Controls.Field coreField, ViewerModel viewerModel, eDocument.Core.Model.IFieldIdentificator containerIdentificator) {
			// Starts as null so that a core field matching none of the tests falls through to a
			// null result.
			eDocument.Viewer.Controls.Fields.Field viewerField = null;

			// The tests use `is`, so a core field matches its own type and any type it derives
			// from, and only the first true test runs. Any type that derives from another type in
			// this chain has to be tested before that type. If the order is swapped, the derived
			// field silently gets the base type's viewer field.
			if (coreField is eDocument.Controls.LiteralField) {
				viewerField = new eDocument.Viewer.Controls.Fields.LiteralField(viewerModel);
			} else if (coreField is eDocument.Controls.HiddenBox) {
				viewerField = new eDocument.Viewer.Controls.Fields.HiddenBox(viewerModel);
			} else if (coreField is eDocument.Controls.LinkLabel) {
				viewerField = new eDocument.Viewer.Controls.Fields.LinkLabel(viewerModel);


			} else if (coreField is eDocument.Controls.DataLabel) {
				viewerField = new eDocument.Viewer.Controls.Fields.DataLabel(viewerModel);
			} else if (coreField is eDocument.Controls.Label) {
				viewerField = new eDocument.Viewer.Controls.Fields.Label(viewerModel);
			} else if (coreField is eDocument.Controls.ImageControl) {
				viewerField = new eDocument.Viewer.Controls.Fields.ImageControl(viewerModel);
			} else if (coreField is eDocument.Controls.DataGrid) {
				viewerField = new eDocument.Viewer.Controls.Fields.DataGrid(viewerModel);
			} else if (coreField is eDocument.Controls.Panel) {
				viewerField = new eDocument.Viewer.Controls.Fields.Panel(viewerModel);
			} else if (coreField is eDocument.Controls.Validators.BaseValidator) {
				viewerField = new eDocument.Viewer.Controls.Fields.BaseValidator(viewerModel);
			} else if (coreField is eDocument.Controls.IJavaScriptLogic) {
				if (coreField is eDocument.Controls.Calculation.Calculation) {
					viewerField = new eDocument.Viewer.Controls.Fields.JavaScriptCalculationLogic(viewerModel);
					((eDocument.Controls.Calculation.Calculation)coreField).UpdateOutputFields(viewerModel.ViewerContext.CoreModel, containerIdentificator);
				} else {
					viewerField = new eDocument.Viewer.Controls.Fields.JavaScriptLogic(viewerModel);
				}
			} else if (coreField is eDocument.Controls.ValueTransferer) {
				viewerField = new eDocument.Viewer.Controls.Fields.ValueTransferer(viewerModel);


			} else if (coreField is eDocument.Controls.UrlBox) {
				viewerField = new eDocument.Viewer.Controls.Fields.UrlBox(viewerModel);
			} else if (coreField is eDocument.Controls.AccountNumberBox) {
				viewerField = new eDocument.Viewer.Controls.Fields.AccountNumberBox(viewerModel);
			} else if (coreField is eDocument.Controls.CreditCardBox) {
				viewerField = new eDocument.Viewer.Controls.Fields.CreditCardBox(viewerModel);
			} else if (coreField is eDocument.Controls.IpAddressBox) {
				viewerField = new eDocument.Viewer.Controls.Fields.IpAddressBox(viewerModel);
			} else if (coreField is eDocument.Controls.TimeBox) {
				viewerField = new eDocument.Viewer.Controls.Fields.TimeBox(viewerModel);
			} else if (coreField is eDocument.Controls.IsbnNumberBox) {
				viewerField = new eDocument.Viewer.Controls.Fields.IsbnNumberBox(viewerModel);
			} else if (coreField is eDocument.Controls.SocialSecurityNumberBox) {
				viewerField = new eDocument.Viewer.Controls.Fields.SocialSecurityNumberBox(viewerModel);
			} else if (coreField is eDocument.Controls.DateCalendarBox) {
				viewerField = new eDocument.Viewer.Controls.Fields.DateCalendarBox(viewerModel);
			} else if (coreField is eDocument.Controls.DateBox) {
				viewerField = new eDocument.Viewer.Controls.Fields.DateBox(viewerModel);
			} else if (coreField is eDocument.Controls.FileBox) {
				viewerField = new eDocument.Viewer.Controls.Fields.FileBox(viewerModel);
			} else if (coreField is eDocument.Controls.PostalCodeBoxCityLookup) {
				viewerField = new eDocument.Viewer.Controls.Fields.PostalCodeBoxCityLookup(viewerModel);
			} else if (coreField is eDocument.Controls.PostalCodeBox) {
				viewerField = new eDocument.Viewer.Controls.Fields.PostalCodeBox(viewerModel);
			} else if (coreField is eDocument.Controls.OrganisationalNumberBox) {
				viewerField = new eDocument.Viewer.Controls.Fields.OrganizationalNumberBox(viewerModel);
			} else if (coreField is eDocument.Controls.TelephoneBox) {
				viewerField = new eDocument.Viewer.Controls.Fields.TelephoneBox(viewerModel);
			} else if (coreField is eDocument.Controls.CurrencyBox) {
				viewerField = new eDocument.Viewer.Controls.Fields.CurrencyBox(viewerModel);
			} else if (coreField is eDocument.Controls.NumberBox) {
				viewerField = new eDocument.Viewer.Controls.Fields.NumberBox(viewerModel);
			} else if (coreField is eDocument.Controls.RegularExpressionBox) {
				viewerField = new eDocument.Viewer.Controls.Fields.RegularExpressionBox(viewerModel);
			} else if (coreField is eDocument.Controls.eMailBox) {
				viewerField = new eDocument.Viewer.Controls.Fields.eMailBox(viewerModel);
			} else if (coreField is eDocument.Controls.MultilineBox) {
				viewerField = new eDocument.Viewer.Controls.Fields.MultilineBox(viewerModel);
			} else if (coreField is eDocument.Controls.Autocomplete) {
				viewerField = new eDocument.Viewer.Controls.Fields.Autocomplete(viewerModel);
			} else if (coreField is eDocument.Controls.TextBox) {
				viewerField = new eDocument.Viewer.Controls.Fields.TextBox(viewerModel);
			} else if (coreField is eDocument.Controls.XmlDropDownList) {
				viewerField = new eDocument.Viewer.Controls.Fields.XmlDropDownList(viewerModel);
			} else if (coreField is eDocument.Controls.DropDownList) {
				viewerField = new eDocument.Viewer.Controls.Fields.DropDownList(viewerModel);
			} else if (coreField is eDocument.Controls.CheckBoxList) {
				viewerField = new eDocument.Viewer.Controls.Fields.CheckBoxList(viewerModel);
			} else if (coreField is eDocument.Controls.PathNavigatorControl) {
				viewerField = new eDocument.Viewer.Controls.Fields.PathNavigatorControl(viewerModel);
			} else if (coreField is eDocument.Controls.RadioButtonList) {
				viewerField = new eDocument.Viewer.Controls.Fields.RadioButtonList(viewerModel);


			} else if (coreField is eDocument.Controls.Enhetsregisteret.EnhetsregisteretIntegration) {
				viewerField = new eDocument.Viewer.Controls.Fields.Enhetsregisteret.EnhetsregisteretIntegration(viewerModel);
			} else if (coreField is eDocument.Controls.FieldRelations.FieldRelation) {
				viewerField = new eDocument.Viewer.Controls.Fields.FieldRelations.FieldRelation(viewerModel);
			} else if (coreField is eDocument.Controls.IPrefillIntegration) {
				viewerField = new eDocument.Viewer.Controls.Fields.PrefillIntegration(viewerModel);
			} else if (coreField is eDocument.Controls.AutocompleteSource) {
				viewerField = new eDocument.Viewer.Controls.Fields.AutocompleteSource(viewerModel);
			}

			// Null here tells GetViewerField to skip linking and construction.
			return viewerField;
		}
	}
}
