// Members of the form engine's classes that the Web Forms viewer (part 028, eDocument.Viewer)
// calls: values derived from what the forms of this version carry, the state the viewer keeps on
// them while it renders, and the settings it reads that these forms do not carry (none sets them,
// so each reads as unset).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using eDocument.Core.Model;
using eDocument.DOM;

namespace eDocument.DOM
{
	public partial class priroRo
	{
		/// <summary>
		/// Terms the user accepts below the summary page. A form without a terms text has no
		/// terms, and counts as accepted.
		/// </summary>
		[Browsable(false)]
		[field: NonSerialized]
		public string AcceptTermsText { get; set; }

		[Browsable(false)]
		[field: NonSerialized]
		public string AcceptTermsImageUrl { get; set; }

		public bool ContainsTerms() => !string.IsNullOrEmpty(AcceptTermsText);

		[NonSerialized]
		private bool _isTermsAccepted;

		[Browsable(false)]
		public bool IsTermsAccepted { get => !ContainsTerms() || _isTermsAccepted; set => _isTermsAccepted = value; }

		/// <summary>Texts of the summary page; these forms carry none.</summary>
		[Browsable(false)]
		[field: NonSerialized]
		public string SummaryPageHeaderText { get; set; }

		[Browsable(false)]
		[field: NonSerialized]
		public string SummaryPageFooterText { get; set; }

		[Browsable(false)]
		[field: NonSerialized]
		public string SummaryPageHelpText { get; set; }

		/// <summary>The form's own choice of links in the document map; unset, the map's settings stand.</summary>
		[Browsable(false)]
		[field: NonSerialized]
		public bool? ShowAvailablePagesAsLinks { get; set; }

		[Browsable(false)]
		[field: NonSerialized]
		public bool? ShowSummaryPageAsLink { get; set; }

		[Browsable(false)]
		[field: NonSerialized]
		public string Author { get; set; }

		/// <summary>The text shown to the user after a submit; these forms carry none.</summary>
		public string GetReceiptText(ICoreModel model, Core.Actions.IConsumer consumer, Core.Actions.ITemplate template)
		{
			return null;
		}
	}

	public partial class Section
	{
		/// <summary>Where the page stands: its route's index in the form and its own index in the route.</summary>
		[Browsable(false)]
		public SectionLocation SectionLocation
		{
			get
			{
				var location = new SectionLocation();
				if (Parent != null)
				{
					location.SectionIndex = Parent.Sections.IndexOf(this);
					location.PathIndex = Parent.PathLocation.PathIndex;
				}
				return location;
			}
		}

		/// <summary>The page's caption in the document map: its caption.</summary>
		[Browsable(false)]
		public string DocumentMapCaption => Caption;
	}

	public partial class Path
	{
		/// <summary>A route is visited once one of its pages is.</summary>
		[Browsable(false)]
		public bool Visited => Sections.Cast<ISection>().Any(s => s.Visited);

		/// <summary>A route has no conditions of its own in these forms: it always holds.</summary>
		public bool Evaluate(ICoreModel model) => true;
	}

	public partial class ReadMoreItem
	{
		/// <summary>These forms' read-more items are plain links.</summary>
		[Browsable(false)]
		public ReadMoreItemModes ReadMoreItemMode => ReadMoreItemModes.Href;

		[Browsable(false)]
		[field: NonSerialized]
		public string Target { get; set; }

		/// <summary>The script a JavaScript item runs; these forms have none.</summary>
		public string GetJavaScriptEvent() => null;
	}
}

namespace eDocument.Controls
{
	public abstract partial class Field
	{
		/// <summary>
		/// Set by the viewer on fields it places in a table cell or grid row: these are positioned
		/// relative to their cell instead of at XPos/YPos.
		/// </summary>
		[Browsable(false)]
		[field: NonSerialized]
		public bool UseRelativePositioning { get; set; }

		/// <summary>Set by the viewer on the output fields of a prefill integration it renders.</summary>
		[Browsable(false)]
		[field: NonSerialized]
		public IPrefillIntegration OutputFieldForPrefillIntegration { get; set; }

		/// <summary>The calculations that read this field.</summary>
		public Calculation.Calculation[] GetCalculationsThisFieldIsInputIn()
		{
			if (ParentEDocument == null) return Array.Empty<Calculation.Calculation>();
			return ParentEDocument.GetFieldsOfType<Calculation.Calculation>().Where(c => c.IsInputField(this)).ToArray();
		}
	}

	public abstract partial class InputField
	{
		[Browsable(false)]
		public bool HasExplanation => !string.IsNullOrEmpty(Explanation);

		/// <summary>Whether a condition that shows or hides a page reads this field.</summary>
		[Browsable(false)]
		public bool IsPageConditionInput
		{
			get
			{
				if (ParentEDocument == null) return false;
				foreach (Section section in ParentEDocument.GetAllSections())
				{
					var conditions = new List<ICondition>(ParentEDocument.GetConditionsWhereObjectIsOutput(section));
					if (section.SectionVisibleConditions != null) conditions.Add(section.SectionVisibleConditions);
					if (conditions.Any(c => c.ConditionInputs != null && c.ConditionInputs.Any(i => i.ConditionField == this)))
						return true;
				}
				return false;
			}
		}
	}

	public partial class FieldOption
	{
		[Browsable(false)]
		[field: NonSerialized]
		public string HelpText { get; set; }
	}

	public partial class RowColumn
	{
		/// <summary>These forms have no hidden columns.</summary>
		public bool Visible => true;
	}

	public partial class DataGrid
	{
		public bool ContainsFooterRow() => FooterRow != null;

		[Browsable(false)]
		[field: NonSerialized]
		public bool TurnOffAjax { get; set; }

		/// <summary>Moves a row of a grid outside any container one place up, or down; the grid's value lists its rows in order.</summary>
		public void MoveUp(ICoreModel model, int rowIndex) => SwapRows(model, rowIndex, rowIndex - 1);

		public void MoveDown(ICoreModel model, int rowIndex) => SwapRows(model, rowIndex, rowIndex + 1);

		private void SwapRows(ICoreModel model, int a, int b)
		{
			var value = GetStringValue(model, null);
			if (string.IsNullOrEmpty(value)) return;
			var rows = value.Split('|');
			if (a < 0 || b < 0 || a >= rows.Length || b >= rows.Length) return;
			var row = rows[a];
			rows[a] = rows[b];
			rows[b] = row;
			SetStringValue(string.Join("|", rows), model, null, false);
		}
	}

	public partial class Panel
	{
		/// <summary>Pixels between the rows of a repeating panel; these forms set none.</summary>
		[Browsable(false)]
		[field: NonSerialized]
		public int SpaceBetweenRows { get; set; }

		/// <summary>A row can be removed while the panel holds more rows than its minimum.</summary>
		public bool CanRemoveRowInstances(ICoreModel model) => GetPanelRowInstanceCount(model, null) > MinRows;
	}

	public partial class MultilineBox
	{
		[Browsable(false)]
		[field: NonSerialized]
		public bool UseJavascriptToLimitInput { get; set; }
	}

	public partial class DateCalendarBox
	{
		/// <summary>The stored date, or else the date the field's SelectedDate setting names.</summary>
		public DateTime GetSelectedDateTime(ICoreModel model, IFieldIdentificator container)
		{
			return HasDate(model, container) ? GetDateTimeValue(model, container) : ToDateTime(SelectedDate);
		}

		public bool HasSelectedDateTime(ICoreModel model, IFieldIdentificator container)
		{
			return HasDate(model, container) || SelectedDate != Dates.NoDate;
		}

		/// <summary>The month the calendar opens on.</summary>
		public DateTime GetVisibleDateTime()
		{
			return VisibleDate == Dates.NoDate ? DateTime.Today : ToDateTime(VisibleDate);
		}

		private DateTime ToDateTime(Dates date)
		{
			var today = DateTime.Today;
			switch (date)
			{
				case Dates.FirstDayOfCurrentWeek:
					var firstDay = CultureInfo.CurrentCulture.DateTimeFormat.FirstDayOfWeek;
					return today.AddDays(-(((int)today.DayOfWeek - (int)firstDay + 7) % 7));
				case Dates.FirstDayOfCurrentMonth:
					return new DateTime(today.Year, today.Month, 1);
				case Dates.FirstDayOfCurrentYear:
					return new DateTime(today.Year, 1, 1);
				case Dates.CustomDate:
					return CustomDate;
				case Dates.NoDate:
					return DateTime.MinValue;
				default:
					return today;
			}
		}
	}

	public partial class FileBox
	{
		/// <summary>Whether a file field of the form already holds this file name.</summary>
		public bool FileNameExists(string fileName, ICoreModel model)
		{
			var values = FieldSearcher.GetFieldsOfType(ParentEDocument, model, typeof(FileBox));
			return values != null && values.Any(v => string.Equals(v.Value, fileName, StringComparison.OrdinalIgnoreCase));
		}

		/// <summary>The name with the first number that no file field holds: "a.pdf" gives "a(1).pdf".</summary>
		public string GenerateUniqueFileName(string fileName, ICoreModel model)
		{
			var name = GetFileNameWithoutExtension(fileName);
			var extension = GetFileExtension(fileName);
			for (int i = 1; ; i++)
			{
				var candidate = name + "(" + i + ")" + (string.IsNullOrEmpty(extension) ? string.Empty : "." + extension);
				if (!FileNameExists(candidate, model)) return candidate;
			}
		}
	}
}

namespace eDocument.Controls.Calculation
{
	/// <summary>
	/// Stand-in for the client-side script of a calculation, which the viewer registers on its
	/// page: these calculations write none (they are computed on the server, and for the newer
	/// viewer in the browser from their JSON), so the viewer recomputes them at each postback.
	/// </summary>
	public partial class Calculation : IJavaScriptLogic
	{
		string[] IJavaScriptLogic.JavaScriptEventNames => new string[0];

		/// <summary>No function: an empty name, so the handlers that would call it do nothing.</summary>
		public string GetJavaScriptFunctionName(IFieldIdentificator containerIdentificator) => string.Empty;

		bool IJavaScriptLogic.CanGenerate => false;

		string IJavaScriptLogic.JavaScriptHelpers => null;

		bool IJavaScriptLogic.InvokeAtStartup => false;

		[NonSerialized]
		private System.Collections.Hashtable _additionalInfo;

		System.Collections.Hashtable IJavaScriptLogic.AdditionalInfo
		{
			get => _additionalInfo ?? (_additionalInfo = new System.Collections.Hashtable());
			set => _additionalInfo = value;
		}

		string IJavaScriptLogic.GenerateJavaScript(string sectionID, string conditionFailAction, ICoreModel model, IFieldIdentificator containerIdentificator,
			bool overrideIsSourceFieldOnCurrentPageCheck, bool sourceFieldOnCurrentPageValue) => null;

		bool IJavaScriptLogic.ContainsSourceFields() => SourceFields != null && SourceFields.Count != 0;

		bool IJavaScriptLogic.ContainsOutputFields() => OutputFields != null && OutputFields.Count != 0;
	}
}
