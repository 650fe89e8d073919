/*
 * Adds calendar settings to the date box settings inherited from DateBoxPropertyObject. These
 * cover day-name and title formats, first weekday, month navigation texts, header, grid-line and
 * title visibility, visible, selected and custom dates, toggle button type and texts, and
 * auto-hide after selection. Each property reads and writes through CoreDateCalendarBox, and none
 * of the setters refreshes the designer.
 */
using System;
using System.ComponentModel;
using System.Web.UI.WebControls;
using eDocument.Controls;

namespace eDocument.Designer.PropertyGridObjects
{
    public class DateCalendarBoxPropertyObject : DateBoxPropertyObject
    {
        /// <summary>
        /// This cast and the DateBox cast in the base class are applied to the same CoreObject, so
        /// the object passed in must satisfy both. Otherwise, either the inherited date properties
        /// or the calendar properties below throw InvalidCastException when used.
        /// </summary>
        private eDocument.Controls.DateCalendarBox CoreDateCalendarBox
        {
            get { return ((eDocument.Controls.DateCalendarBox)CoreObject); }
            set { CoreObject = value; }
        }

        /// <summary>
        /// DayNameFormat, FirstDayOfWeek and TitleFormat are enums from System.Web.UI.WebControls.
        /// The grid lists their members in a drop-down, and the chosen member is stored on the
        /// calendar box as is.
        /// </summary>
        [Category("Kalender")]
        public DayNameFormat DayNameFormat
        {
            get
            {
                return CoreDateCalendarBox.DayNameFormat;
            }
            set
            {
                CoreDateCalendarBox.DayNameFormat = value;
            }
        }
        [Category("Kalender")]
        public FirstDayOfWeek FirstDayOfWeek
        {
            get
            {
                return CoreDateCalendarBox.FirstDayOfWeek;
            }
            set
            {
                CoreDateCalendarBox.FirstDayOfWeek = value;
            }
        }

        /// <summary>
        /// The navigation texts are stored without checks, so null or empty strings are written as
        /// given.
        /// </summary>
        [Category("Kalender")]
        public string NextMonthText
        {
            get
            {
                return CoreDateCalendarBox.NextMonthText;
            }
            set
            {
                CoreDateCalendarBox.NextMonthText = value;
            }
        }

        [Category("Kalender")]
        public string PreviousMonthText
        {
            get
            {
                return CoreDateCalendarBox.PreviousMonthText;
            }
            set
            {
                CoreDateCalendarBox.PreviousMonthText = value;
            }
        }

        [Category("Kalender")]
        public bool ShowDayHeader
        {
            get
            {
                return CoreDateCalendarBox.ShowDayHeader;
            }
            set
            {
                CoreDateCalendarBox.ShowDayHeader = value;
            }
        }

        [Category("Kalender")]
        public bool ShowGridLines
        {
            get
            {
                return CoreDateCalendarBox.ShowGridLines;
            }
            set
            {
                CoreDateCalendarBox.ShowGridLines = value;
            }
        }

        [Category("Kalender")]
        public bool ShowTitle
        {
            get
            {
                return CoreDateCalendarBox.ShowTitle;
            }
            set
            {
                CoreDateCalendarBox.ShowTitle = value;
            }
        }
        [Category("Kalender")]
        public TitleFormat TitleFormat
        {
            get
            {
                return CoreDateCalendarBox.TitleFormat;
            }
            set
            {
                CoreDateCalendarBox.TitleFormat = value;
            }
        }
        /// <summary>
        /// VisibleDate and SelectedDate take a Dates value rather than a DateTime. The only
        /// DateTime setting in this class is CustomDate.
        /// </summary>
        [Category("Kalender")]
        public Dates VisibleDate
        {
            get
            {
                return CoreDateCalendarBox.VisibleDate;
            }
            set
            {
                CoreDateCalendarBox.VisibleDate = value;
            }
        }

        [Category("Kalender")]
        public Dates SelectedDate
        {
            get
            {
                return CoreDateCalendarBox.SelectedDate;
            }
            set
            {
                CoreDateCalendarBox.SelectedDate = value;
            }
        }
        /// <summary>
        /// CustomDate is a non-nullable DateTime, unlike the inherited MinDate and MaxDate, so the
        /// grid cannot clear it to null.
        /// </summary>
        [Category("Kalender")]
        public DateTime CustomDate
        {
            get
            {
                return CoreDateCalendarBox.CustomDate;
            }
            set
            {
                CoreDateCalendarBox.CustomDate = value;
            }
        }
        /// <summary>
        /// DataGridPropertyObject also has a ButtonType property, but this one writes only to the
        /// calendar box and appears under the Kalender category.
        /// </summary>
        [Category("Kalender")]
        public ButtonTypes ButtonType
        {
            get
            {
                return CoreDateCalendarBox.ButtonType;
            }
            set
            {
                CoreDateCalendarBox.ButtonType = value;
            }
        }
        /// <summary>
        /// CalendarVisibleButtonText and CalendarHiddenButtonText are stored as two separate
        /// strings and written without checks.
        /// </summary>
        [Category("Kalender")]
        public string CalendarVisibleButtonText
        {
            get
            {
                return CoreDateCalendarBox.CalendarVisibleButtonText;
            }
            set
            {
                CoreDateCalendarBox.CalendarVisibleButtonText = value;
            }
        }
        [Category("Kalender")]
        public string CalendarHiddenButtonText
        {
            get
            {
                return CoreDateCalendarBox.CalendarHiddenButtonText;
            }
            set
            {
                CoreDateCalendarBox.CalendarHiddenButtonText = value;
            }
        }
        [Category("Kalender")]
        public bool AutoHideCalendarAfterSelection
        {
            get
            {
                return CoreDateCalendarBox.AutoHideCalendarAfterSelection;
            }
            set
            {
                CoreDateCalendarBox.AutoHideCalendarAfterSelection = value;
            }
        }



        /// <summary>
        /// Forwards both arguments to DateBoxPropertyObject. No calendar-specific setup happens
        /// here.
        /// </summary>
        public DateCalendarBoxPropertyObject(Field coreField, eDocument.Designer.Controls.Control userControl) : base(coreField, userControl) { }
    }
}
