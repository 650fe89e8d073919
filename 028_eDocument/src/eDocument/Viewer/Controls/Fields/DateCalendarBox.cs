using System;
using System.Web.UI.WebControls;
using systemweb = System.Web;
using systemDrawing = System.Drawing;
using Common.Logging;
using eDocument.Viewer.Controls.Fields;
using eDocument.Controls;
using eDocument.Viewer.Model;
using DateCalendarBoxBase = eDocument.Controls.DateCalendarBox;
 

namespace eDocument.Viewer.Controls.Fields
{
	/// <summary>
	/// Class representing a calendar date in Viewer.
	/// </summary>
	internal class DateCalendarBox : DateBox
	{
		/// <summary>
		/// If this is true the calendar is shown
		/// </summary>
		private bool DisplayCalendar
		{
			get
			{
				// The session key combines the field GUID with the container's outer GUID, so each
				// grid row keeps its own calendar state. The key is shared across requests.
				string displayCalendarIdentificator = this.coreField.InnerGuid +
					(this.ContainerIdentificator != null ? ContainerIdentificator.OuterGuid : string.Empty) +
					"_______________datacalendarboxDisplayCalendar";

				object returnValueObj = systemweb.HttpContext.Current.Session[displayCalendarIdentificator];

				if (returnValueObj == null)
				{
					// When no state is stored, the calendar starts hidden.
					return false;
				}
				else
				{

					bool returnValue = System.Convert.ToBoolean(returnValueObj);
					return returnValue;
				}

			}
			set
			{

				string displayCalendarIdentificator = this.coreField.InnerGuid +
					(this.ContainerIdentificator != null ? ContainerIdentificator.OuterGuid : string.Empty) +
					"_______________datacalendarboxDisplayCalendar";

				systemweb.HttpContext.Current.Session[displayCalendarIdentificator] = (value);

			}
		}

		/// <summary>
		/// Button to switch between calendar and textbox
		/// </summary>
		private Button btnButton;

		/// <summary>
		/// Link Button used to switch between calendar and text-box field
		/// </summary>
		private LinkButton lnkButton;

		/// <summary>
		/// The calendar control
		/// </summary>
		private Calendar calendar;

		/// <summary>
		/// Instantiates a new <see cref="DateCalendarBox"/>.
		/// </summary>
		public DateCalendarBox(ViewerModel viewerModel)
			: base(viewerModel)
		{

		}

		/// <summary>
		/// Constructs this field and its inner webControls.
		/// </summary>
		public override void Construct(eDocument.Controls.Field coreField)
		{
			base.Construct(coreField);
			eDocument.Controls.DateCalendarBox coreDateCalendarBox = (eDocument.Controls.DateCalendarBox)coreField;

			// Exactly one of the two buttons is created, matching the button type; with any other
			// type, neither exists and no toggle is shown.
			if (coreDateCalendarBox.ButtonType == eDocument.Controls.ButtonTypes.Button)
			{
				btnButton = new Button();
				btnButton.Click += new EventHandler(Button_Click);
			}
			else if (coreDateCalendarBox.ButtonType == eDocument.Controls.ButtonTypes.LinkButton)
			{
				lnkButton = new LinkButton();
				lnkButton.Click += new EventHandler(Button_Click);
			}

			SetButtonText();

			this.calendar = new Calendar();
			this.calendar.DayNameFormat = coreDateCalendarBox.DayNameFormat;
			this.calendar.FirstDayOfWeek = coreDateCalendarBox.FirstDayOfWeek;
			this.calendar.NextMonthText = coreDateCalendarBox.NextMonthText;
			this.calendar.EnableViewState = this.EnableViewState;
			this.calendar.PrevMonthText = coreDateCalendarBox.PreviousMonthText;
			this.calendar.ShowDayHeader = coreDateCalendarBox.ShowDayHeader;
			this.calendar.ShowGridLines = coreDateCalendarBox.ShowGridLines;
			this.calendar.ShowTitle = coreDateCalendarBox.ShowTitle;
			this.calendar.TitleFormat = coreDateCalendarBox.TitleFormat;
			this.calendar.Visible = false;
			// A field placed higher on the page gets a larger z-index, so its open calendar covers
			// fields below it. For example, YPos 200 gives 9800.
			string zindex = (10000 - this.coreField.YPos).ToString();
			this.calendar.Style.Add("z-index", zindex);
			this.Style.Add("z-index", zindex);
			this.calendar.CssClass = "Calendar";
			this.calendar.SelectionChanged += new EventHandler(calendar_SelectionChanged);

			SetSelectedAndVisibleDate();
		}

		private void SetSelectedAndVisibleDate()
		{
			eDocument.Controls.DateCalendarBox coreDateCalendarBox = (eDocument.Controls.DateCalendarBox)this.coreField;

			// A stored date sets both the selection and the visible month. Otherwise a default
			// selected date, if one exists, is also written to the text box, and the visible month
			// comes from the core.
			if (coreDateCalendarBox.HasDate(ViewerModel.ViewerContext.CoreModel, ContainerIdentificator))
			{
				this.calendar.SelectedDate = coreDateCalendarBox.GetSelectedDateTime(ViewerModel.ViewerContext.CoreModel, ContainerIdentificator);
				this.calendar.VisibleDate = this.calendar.SelectedDate;
			}
			else
			{
				if (coreDateCalendarBox.HasSelectedDateTime(ViewerModel.ViewerContext.CoreModel, ContainerIdentificator))
				{
					this.calendar.SelectedDate = coreDateCalendarBox.GetSelectedDateTime(ViewerModel.ViewerContext.CoreModel, ContainerIdentificator);
					this.txtTextBox.Text = this.calendar.SelectedDate.ToString(coreDateCalendarBox.DateFormat);
				}

				this.calendar.VisibleDate = coreDateCalendarBox.GetVisibleDateTime();
			}
		}


		/// <summary>
		/// Adds the child controls to Controls enabling the class to display them.
		/// </summary>
		protected override void CreateChildControls()
		{
			base.CreateChildControls();
			// The toggle and calendar are added only when the text box is enabled, so a disabled
			// date shows no calendar.
			if (this.txtTextBox.Enabled)
			{
				// Make the calender visible
				this.calendar.Visible = DisplayCalendar;

				if(this.btnButton != null)
				{
					this.Controls.Add(this.btnButton);
				}
				else if (this.lnkButton != null)
				{
					this.Controls.Add(this.lnkButton);
				}
				// Break  
				Literal lit = new Literal();
				lit.Text = "<br />";
				this.Controls.Add(lit);

				// Add the calendar last
				this.Controls.Add(this.calendar);
			}
		}



		#region Methods
		private bool IsCalendarVisible()
		{
			return this.calendar.Visible;
		}

		/// <summary>
		/// Sets the button texts
		/// </summary>
		private void SetButtonText()
		{
			eDocument.Controls.DateCalendarBox coreDateCalendarBox = (eDocument.Controls.DateCalendarBox)CoreField;

			if (DisplayCalendar)
			{
				
				if(btnButton != null)
				{
					btnButton.Text = coreDateCalendarBox.CalendarVisibleButtonText;
				}
				else if(lnkButton != null)
				{
					lnkButton.Text = coreDateCalendarBox.CalendarVisibleButtonText;
				}
			}
			else
			{
				if(btnButton != null)
				{
					btnButton.Text = coreDateCalendarBox.CalendarHiddenButtonText;
				}
				else if(lnkButton != null)
				{
					lnkButton.Text = coreDateCalendarBox.CalendarHiddenButtonText;
				}
			}
		}

		#endregion

		#region Button Click event handling

		/// <summary>
		/// The click is triggered when the button is clicked.
		/// This method display or hide the calendar depending on the stored display state.
		/// </summary>
		private void Button_Click(Object sender, EventArgs e)
		{
			// Posted values are saved first so the toggle does not throw away what was typed.
			ViewerModel.ViewerSection.SaveValues();

			// Show the calendar if it is hidden or vice versa
			DisplayCalendar = ! DisplayCalendar;

			if (DisplayCalendar)
			{
				// The calendar would otherwise override the posted textbox value with its
				// last selected date. Therefore the selected date of the calendar is set
				// to the value in the textbox.
				SaveValue();
				SetSelectedAndVisibleDate();

			}
			else
			{
				// The field is not visible anymore so we won't care about the state of the data
			}

			// hide the calendar
			if (!DetermineInitialVisibility()) this.Style["display"] = "none";

			ViewerModel.ViewerSection.UpdateChildControls();
		}

		/// <summary>
		/// Stores the selected date in the textbox when the day is changed in the calendar
		/// </summary>
		private void calendar_SelectionChanged(Object sender, EventArgs e)
		{
			DateCalendarBoxBase coreCalendarDateBox = this.CoreInputField as DateCalendarBoxBase;
			// The text box is written before SaveValue so the chosen date reaches the core model.
			this.txtTextBox.Text = calendar.SelectedDate.ToString(coreCalendarDateBox.DateFormat);

			eDocument.Controls.DateCalendarBox coreDateCalendarBox = (eDocument.Controls.DateCalendarBox)this.CoreField;

			// When auto hide is on, both the rendered visibility and the stored session state are
			// cleared, so a later rebuild does not reopen the calendar.
			if (coreDateCalendarBox.AutoHideCalendarAfterSelection)
			{
				this.calendar.Visible = false;
				DisplayCalendar = false;
			}

			SaveValue();

			if (!DetermineInitialVisibility()) this.Style["display"] = "none";

			ViewerModel.ViewerSection.UpdateChildControls();
		}

		#endregion

	}

}
