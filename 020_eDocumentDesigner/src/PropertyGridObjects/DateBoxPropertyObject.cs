/*
 * Wraps a date input box for the property grid. It adds the valid range, date format, absolute and
 * relative minimum and maximum dates, current-date display and list display to the strict text box
 * settings it inherits. Every property reads and writes through CoreDateBox, a cast of the base
 * CoreObject, and no setter refreshes the designer.
 */
using eDocument.Controls;
using System;
using System.ComponentModel;
using System.Drawing.Design;
using eDocument.Designer.Views.Editors;

namespace eDocument.Designer.PropertyGridObjects
{
    public class DateBoxPropertyObject : StrictTextBoxGridObject
    {

        /// <summary>
        /// The grid shows this property as ValidDateRange, but the core member it maps to is named
        /// ValidDataRange. The DateRange value is passed through unchanged.
        /// </summary>
        [Category("Dato")]
        public DateRange ValidDateRange
        {
            get
            {
                return CoreDateBox.ValidDataRange;
            }
            set
            {
                CoreDateBox.ValidDataRange = value;
            }
        }

        [Category("Dato")]
        public string DateFormat
        {
            get
            {
                return CoreDateBox.DateFormat;
            }
            set
            {
                CoreDateBox.DateFormat = value;
            }
        }

        /// <summary>
        /// Maps onto the date box's MessageIncorrectInputRange member, so renaming either side
        /// means updating this mapping too.
        /// </summary>
        [Category("Feilmeldinger")]
        [Description("Angi hjelpetekst for når dato ikke tilsvarer valg i 'ValidDateRange'")]
        public string MessageIncorrectDateRange
        {
            get
            {
                return CoreDateBox.MessageIncorrectInputRange;
            }
            set
            {
                CoreDateBox.MessageIncorrectInputRange = value;
            }
        }

        /// <summary>
        /// MinDate and MaxDate are nullable, so clearing the grid cell stores null. Nothing here
        /// keeps MinDate before MaxDate.
        /// </summary>
        [Category("Dato")]
        public DateTime? MinDate
        {
            get
            {
                return CoreDateBox.MinDate;
            }
            set
            {
                CoreDateBox.MinDate = value;
            }
        }
        [Category("Dato")]
        public DateTime? MaxDate
        {
            get
            {
                return CoreDateBox.MaxDate;
            }
            set
            {
                CoreDateBox.MaxDate = value;
            }
        }
        [Category("Dato")]

        public string MinRelativeDate
        {
            // A null core value is replaced by a TimeSpanString cast from string.Empty and then
            // cast to string, so the grid shows an empty string instead of null. The setter
            // assigns the grid's string directly to the core member.
            get
            {
                return (string)(CoreDateBox.MinRelativeDate ?? (TimeSpanString)string.Empty);
            }
            set
            {
                CoreDateBox.MinRelativeDate = value;
            }
        }
        [Category("Dato")]

        public string MaxRelativeDate
        {
            get
            {
                return (string)(CoreDateBox.MaxRelativeDate ?? (TimeSpanString)string.Empty);
            }
            set
            {
                CoreDateBox.MaxRelativeDate = value;
            }
        }
        [Category("Dato")]
        public bool DisplayCurrentDate
        {
            get
            {
                return CoreDateBox.DisplayCurrentDate;
            }
            set
            {
                CoreDateBox.DisplayCurrentDate = value;
            }
        }

        [Category("Utseende")]
        public bool ShowAsList
        {
            get
            {
                return CoreDateBox.ShowAsList;
            }
            set
            {
                CoreDateBox.ShowAsList = value;
            }
        }

        /// <summary>
        /// The cast targets DateBox, so subclasses such as DateCalendarBoxPropertyObject reuse
        /// these properties as long as their core object can be cast to DateBox.
        /// </summary>
        private eDocument.Controls.DateBox CoreDateBox
        {
            get { return ((eDocument.Controls.DateBox)CoreObject); }
            set { CoreObject = value; }
        }

        public DateBoxPropertyObject(eDocument.Controls.Field coreField, eDocument.Designer.Controls.Control userControl) : base(coreField, userControl) { }
    }
}
