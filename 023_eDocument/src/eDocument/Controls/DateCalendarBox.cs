/*
 * Extends the date box with calendar-picker settings: day-name and title formats, first weekday,
 * month navigation texts, toggle button type and texts, and whether the calendar closes after a
 * date is picked. Each setting is a plain field behind a property that is tagged for designer JSON
 * serialization. The constructor supplies the defaults, and Clone and CopyTo carry every field
 * over to a new instance. CustomDate is also serialized in viewer mode and is read back with its
 * sub-second part removed. SetStringValue guards the base setter so that a disabled, empty field
 * defaulting to today is not filled with the current date string.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Security.Permissions;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using eDocument.Core.JsonSerializer;
using eDocument.Core.Model;
using eDocument.Core.Resources;
using eDocument.Core.ResponseGen.Json;
using eDocument.Core.Util;
using Newtonsoft.Json;
using Localizable = eDocument.Core.Resources.LocalizableAttribute;


namespace eDocument.Controls
{
    [Serializable]
    public partial class DateCalendarBox : DateBox
    {

      

        #region private vars


        private DayNameFormat dayNameFormat;
        private FirstDayOfWeek firstDayOfWeek;
        private string nextMonthText;
        private string previousMonthText;
        private bool showDayHeader;
        private bool showGridLines;
        private bool showTitle;
        private TitleFormat titleFormat;
        /// <summary>
        /// Holds the value at full precision; only the CustomDate getter drops the sub-second
        /// ticks, so the stored value and the value read back can differ.
        /// </summary>
        private DateTime customDate;
        /// <summary>
        /// visibleDate is set to Today in the constructor, while selectedDate keeps its type's
        /// default value until the designer sets it.
        /// </summary>
        private Dates visibleDate;
        private Dates selectedDate;
        private ButtonTypes buttonType;
        private string calendarVisibleButtonText;
        private string calendarHiddenButtonText;
        private bool autoHideCalendarAfterSelection;

        private const string JsonPropertyCustomDate = "CustomDate";
        /// <summary>
        /// Each of these constants is both the constructor default and the DefaultValue given to
        /// the matching serializer attribute, so changing one changes both together.
        /// </summary>
        private const bool DefaultValueShowDayHeader = true;
        private const bool DefaultValueShowTitle = true;
        private const bool DefaultValueAutoHideCalendarAfterSelection = true;
        
        #endregion
        public DateCalendarBox()
        {

        

            //Default values
            nextMonthText = "&gt;";
            previousMonthText = "&lt;";
            showDayHeader = DefaultValueShowDayHeader;
            dayNameFormat = DayNameFormat.FirstTwoLetters;
            showGridLines = false;
            showTitle = DefaultValueShowTitle;
            titleFormat = TitleFormat.MonthYear;
            visibleDate = Dates.Today;
            // Initial toggle texts; the two properties below carry Localizable keys for the same
            // captions (Caption.HideCalendar and Caption.ShowCalendar).
            calendarVisibleButtonText = "Skjul kalender";
            calendarHiddenButtonText = "Vis kalender";
            buttonType = ButtonTypes.LinkButton;
            firstDayOfWeek = FirstDayOfWeek.Monday;
            autoHideCalendarAfterSelection = DefaultValueAutoHideCalendarAfterSelection;
        }

        #region Properties


       
        /// <summary>
        /// Specifies the day name rendering format
        /// </summary>
        [JsonSerializable("dayNameFormat", JsonSerializeContext.Mode.Designer)]
        public DayNameFormat DayNameFormat
        {
            get { return dayNameFormat; }
            set { dayNameFormat = value; }
        }

        /// <summary>
        /// Sets the first day of the week
        /// </summary>
        [JsonSerializable("firstDayOfWeek", JsonSerializeContext.Mode.Designer)]
        public FirstDayOfWeek FirstDayOfWeek
        {
            get { return firstDayOfWeek; }
            set { firstDayOfWeek = value; }
        }

        /// <summary>
        /// Sets the next month text
        /// </summary>
        [Localizable("Caption.NextMonth")]
        [JsonSerializable("nextMonthText", JsonSerializeContext.Mode.Designer)]
        public string NextMonthText
        {
            get { return nextMonthText; }
            set { nextMonthText = value; }
        }

        /// <summary>
        /// Sets the prevous month text
        /// </summary>
        [Localizable("Caption.PreviousMonth")]
        [JsonSerializable("previousMonthText", JsonSerializeContext.Mode.Designer)]
        public string PreviousMonthText
        {
            get { return previousMonthText; }
            set { previousMonthText = value; }
        }

        /// <summary>
        /// Specifies whether the day header should be displayed
        ///  <Setting name="ShowDayHeader" value="True"/>
        /// </summary>
        [JsonSerializable("showDayHeader", JsonSerializeContext.Mode.Designer, DefaultValue = DefaultValueShowDayHeader)]
        public bool ShowDayHeader
        {
            get { return showDayHeader; }
            set { showDayHeader = value; }
        }

        /// <summary>
        /// Specifies whether the calendar grid lines should be visible
        /// </summary>
        [JsonSerializable("showGridLines", JsonSerializeContext.Mode.Designer)]
        public bool ShowGridLines
        {
            get { return showGridLines; }
            set { showGridLines = value; }
        }
        
        /// <summary>
        /// Specifies whether the calendar header should be displayed
        ///  <Setting name="ShowTitle" value="True"/>
        /// </summary>
        [JsonSerializable("showTitle", JsonSerializeContext.Mode.Designer, DefaultValue = DefaultValueShowTitle)]
        public bool ShowTitle
        {
            get { return showTitle; }
            set { showTitle = value; }
        }

        /// <summary>
        /// Defines the title formatting
        ///  <Setting name="TitleFormat" value="MonthYear"/>
        /// </summary>
        [JsonSerializable("titleFormat", JsonSerializeContext.Mode.Designer)]
        public TitleFormat TitleFormat
        {
            get { return titleFormat; }
            set { titleFormat = value; }
        }

        
        /// <summary>
        /// Used internally to access the custom date
        ///  </summary>
        [JsonSerializable("CustomDate", JsonSerializeContext.Mode.Designer | JsonSerializeContext.Mode.Viewer)]
        public System.DateTime CustomDate
        {
            // Example: at 12:30:45.678 the value has 6,780,000 ticks past the whole second, and
            // subtracting Ticks % TimeSpan.TicksPerSecond (10,000,000) gives 12:30:45.000. The
            // DateTimeKind is passed through, so a local or UTC value keeps its meaning.
            get {
                // Truncate millisecond information
                DateTime truncated = new DateTime(customDate.Ticks - customDate.Ticks % TimeSpan.TicksPerSecond, customDate.Kind); 
                return truncated;
            }

            set { customDate = value; }
        }


        /// <summary>
        /// Defines the date which should be used as "Today"
        /// </summary>
        [JsonSerializable("visibleDate", JsonSerializeContext.Mode.Designer)]
        public Dates VisibleDate
        {
            get { return visibleDate; }
            set { visibleDate = value; }
        }

        /// <summary>
        ///  Defines the date which should be used as "selected date"
        /// </summary>
        [JsonSerializable("selectedDate", JsonSerializeContext.Mode.Designer)]
        public Dates SelectedDate
        {
            get { return selectedDate; }
            set { selectedDate = value; }
        }

        /// <summary>
        /// Defines the button type used by closed-state/Open-state buttons
        /// </summary>
        [JsonSerializable("buttonType", JsonSerializeContext.Mode.Designer)]
        public ButtonTypes ButtonType
        {
            get { return buttonType; }
            set { buttonType = value; }
        }

        /// <summary>
        /// Text to display on by closed-states buttons.
        /// </summary>
        [Localizable("Caption.HideCalendar")]
        [JsonSerializable("calendarVisibleButtonText", JsonSerializeContext.Mode.Designer)]
        public string CalendarVisibleButtonText
        {
            get { return calendarVisibleButtonText; }
            set { calendarVisibleButtonText = value; }
        }

        /// <summary>
        /// Text to display on open-state buttons. If not specified CalendarVisibleButtonText is used instead.
        /// </summary>
        [Localizable("Caption.ShowCalendar")]
        [JsonSerializable("calendarHiddenButtonText", JsonSerializeContext.Mode.Designer)]
        public string CalendarHiddenButtonText
        {
            get
            {
                // Blank means null, empty or whitespace only. In that case the visible-button text
                // is returned instead, so this getter returns a blank string only when both texts
                // are blank.
                string val = calendarHiddenButtonText;
                if( val == null || val.Trim().Length == 0){
                   return calendarVisibleButtonText;
                }
                return val; 
            }
            set { calendarHiddenButtonText = value; }
        }

        /// <summary>
        /// Automatically hide calendar after a date has been selected
        /// </summary>
        [JsonSerializable("autoHideCalendarAfterSelection", JsonSerializeContext.Mode.Designer, DefaultValue = DefaultValueAutoHideCalendarAfterSelection)]
        public bool AutoHideCalendarAfterSelection
        {
            get { return autoHideCalendarAfterSelection; }
            set { autoHideCalendarAfterSelection = value; }
        }

        #endregion

        #region Clone/CopyTo

        /// <summary>
        /// Builds a default instance and lets CopyTo overwrite it. Constructor defaults survive
        /// only for values that neither the base CopyTo nor this override copies.
        /// </summary>
        public override Field Clone()
        {
            DateCalendarBox field = new DateCalendarBox();
            CopyTo(field);
            return field;
        }

        public override void CopyTo(Field to)
        {
           
            // The base part is copied first. The cast then throws InvalidCastException if the
            // target is not a DateCalendarBox or a subclass of it.
            base.CopyTo(to);
            DateCalendarBox f = (DateCalendarBox)to;
            f.DayNameFormat = this.DayNameFormat;
            f.FirstDayOfWeek = this.FirstDayOfWeek;
            f.nextMonthText = this.NextMonthText;
            f.previousMonthText = this.previousMonthText;
            f.showDayHeader = this.showDayHeader;
            f.ShowGridLines = this.ShowGridLines;
            f.ShowTitle = this.ShowTitle;
            f.titleFormat = this.titleFormat;
            f.customDate = this.customDate;
            f.VisibleDate = this.VisibleDate;
            f.selectedDate = this.selectedDate;
            f.buttonType = this.buttonType;
            f.calendarVisibleButtonText = this.calendarVisibleButtonText;
            // This copy goes through the getter, so when the source has a blank hidden text, the
            // copy stores the resolved visible text as its own value.
            f.CalendarHiddenButtonText = this.CalendarHiddenButtonText;
            f.autoHideCalendarAfterSelection = this.autoHideCalendarAfterSelection;
        }
        #endregion

        /// <summary>
        /// Type identifier that this control reports through JsonUiType.
        /// </summary>
        internal override string JsonUiType
        {
            get { return "datecalendar"; }
        }




        public override void SetStringValue(string value, ICoreModel model, IFieldIdentificator containerIdentificator, bool setEmpty = false)
        {
            // The setter returns early only when all four conditions hold: the field is empty in
            // the model, the default selection is Today, the incoming text equals DateTime.Now
            // formatted with DateFormat, and the control is disabled. In that case the field stays
            // empty. Any other value, or an enabled control, goes to the base setter unchanged.
            if (IsEmpty(model, containerIdentificator) && SelectedDate == Dates.Today && value == DateTime.Now.ToString(DateFormat) && !Enabled) return;

            base.SetStringValue(value, model, containerIdentificator, setEmpty);
        }
    }
}
