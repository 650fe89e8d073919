/*
 * Exposes the settings of a dynamic data grid control to the designer's property grid. Each
 * property reads and writes the grid object held by the base class through the private
 * CoreDataGrid accessor. That accessor casts the shared CoreObject, so the field given to the
 * constructor must be an eDocument.Controls.DataGrid, or the first property access throws
 * InvalidCastException. Many setters call DesignerObject.UpdateObject() after the write so the
 * designer's rendering of the control is refreshed; the other setters only change the core object.
 */
using eDocument.Controls;
using System.ComponentModel;
using System.Drawing.Design;

namespace eDocument.Designer.PropertyGridObjects
{
    /// <summary>
    /// The class holds no state of its own. CoreObject and DesignerObject come from the base
    /// wrapper, and every property here passes straight through to the core grid, at most followed
    /// by a refresh call.
    /// </summary>
    public class DataGridPropertyObject : InputControlPropertyObject
    {
        #region Properties
        /// <summary>
        /// This setter does not call UpdateObject, so toggling the value does not by itself redraw
        /// the designer.
        /// </summary>
        [Category("Dynamisk tabell")]
        public bool HideUnmodifiedRows
        {
            get
            {
                return CoreDataGrid.HideUnmodifiedRows;
            }
            set
            {
                CoreDataGrid.HideUnmodifiedRows = value;
            }
        }
        /// <summary>
        /// The string is stored on the grid with no validation or trimming, so null and empty
        /// strings pass through unchanged.
        /// </summary>
        [Category("Datavalg")]
        public string Code
        {
            get
            {
                return CoreDataGrid.Code;
            }
            set
            {
                CoreDataGrid.Code = value;
            }
        }
        /// <summary>
        /// Only the core flag changes here, and no UpdateObject call follows the write.
        /// </summary>
        [Category("Dynamisk tabell")]
        public bool AppendRowIndexToFieldName
        {
            get
            {
                return CoreDataGrid.AppendRowIndexToFieldName;
            }
            set
            {
                CoreDataGrid.AppendRowIndexToFieldName = value;
            }
        }
        /// <summary>
        /// No range check is made, so any int, including a negative one, is stored as given, and
        /// the designer is not refreshed.
        /// </summary>
        [Category("Dynamisk tabell")]
        public int AppendRowIndexToFieldNameStartIndex
        {
            get
            {
                return CoreDataGrid.AppendRowIndexToFieldNameStartIndex;
            }
            set
            {
                CoreDataGrid.AppendRowIndexToFieldNameStartIndex = value;
            }
        }
        /// <summary>
        /// The four SourceField properties take a Field reference chosen through the editor named
        /// in the Editor attribute instead of typed text. Whatever value that editor returns is
        /// assigned to the grid without checks.
        /// </summary>
        [Editor(
          typeof(eDocument.Designer.Views.Editors.ChooseFieldOnCurrentAndBeforeAllInputUITypeEditor),
          typeof(UITypeEditor)
       ), Category("Dynamisk tabell")]
        public eDocument.Controls.Field InitialRowCountSourceField
        {
            get
            {
                return CoreDataGrid.InitialRowCountSourceField;
            }
            set
            {
                CoreDataGrid.InitialRowCountSourceField = value;
            }
        }
        [Editor(
          typeof(eDocument.Designer.Views.Editors.ChooseFieldOnCurrentAndBeforeAllInputUITypeEditor),
          typeof(UITypeEditor)
       ), Category("Dynamisk tabell")]
        public eDocument.Controls.Field RequiredRowCountSourceField
        {
            get
            {
                return CoreDataGrid.RequiredRowCountSourceField;
            }
            set
            {
                CoreDataGrid.RequiredRowCountSourceField = value;
            }
        }
        [Editor(
          typeof(eDocument.Designer.Views.Editors.ChooseFieldOnCurrentAndBeforeAllInputUITypeEditor),
          typeof(UITypeEditor)
       ), Category("Dynamisk tabell")]
        public eDocument.Controls.Field MaxRowsSourceField
        {
            get
            {
                return CoreDataGrid.MaxRowsSourceField;
            }
            set
            {
                CoreDataGrid.MaxRowsSourceField = value;
            }
        }
        [Editor(
          typeof(eDocument.Designer.Views.Editors.ChooseFieldOnCurrentAndBeforeAllInputUITypeEditor),
          typeof(UITypeEditor)
       ), Category("Dynamisk tabell")]
        public eDocument.Controls.Field MinRowsSourceField
        {
            get
            {
                return CoreDataGrid.MinRowsSourceField;
            }
            set
            {
                CoreDataGrid.MinRowsSourceField = value;
            }
        }

        /// <summary>
        /// The getter casts the grid's InitialRows value to int, while the setter assigns the int
        /// directly. No refresh follows the write.
        /// </summary>
        [Category("Dynamisk tabell")]
        public int InitialRows
        {
            get
            {
                return (int)CoreDataGrid.InitialRows;
            }
            set
            {
                CoreDataGrid.InitialRows = value;
            }
        }
        /// <summary>
        /// The setter writes first and then calls UpdateObject, so the refresh sees the new value.
        /// Swapping the two lines would redraw with the old setting.
        /// </summary>
        [Category("Utseende")]
        public bool ShowBuiltInCaption
        {
            get
            {
                return CoreDataGrid.ShowBuiltInCaption;
            }
            set
            {
                CoreDataGrid.ShowBuiltInCaption = value;
                DesignerObject.UpdateObject();
            }
        }

        /// <summary>
        /// Unlike the other getters, reading this property also calls UpdateObject. Every time the
        /// property grid queries the value, the designer object is refreshed as a side effect.
        /// </summary>
        [Category("Dynamisk tabell avansert")]
        [Description("Angi hvordan 'Legg til' knappen skal plasseres")]
        public eDocument.Controls.Alignment AddButtonAlignment
        {
            get
            {
                DesignerObject.UpdateObject();
                return CoreDataGrid.AddButtonAlignment;
            }
            set
            {
                CoreDataGrid.AddButtonAlignment = value;
                DesignerObject.UpdateObject();
            }
        }

        /// <summary>
        /// Caption texts are stored as given. An empty string is written like any other text, and
        /// the designer is then refreshed.
        /// </summary>
        [Category("Dynamisk tabell")]
        [Description("Angi tekst for 'Legg til rad'")]
        public string AddRowCaption
        {
            get
            {
                return CoreDataGrid.AddRowCaption;
            }
            set
            {
                CoreDataGrid.AddRowCaption = value;
                DesignerObject.UpdateObject();
            }
        }
        [Category("Dynamisk tabell")]
        [Description("Angi tekst for 'Legg til rad øverst'")]
        public string AddRowOnTopCaption
        {
            get
            {
                return CoreDataGrid.AddRowOnTopCaption;
            }
            set
            {
                CoreDataGrid.AddRowOnTopCaption = value;
                DesignerObject.UpdateObject();
            }
        }
        /// <summary>
        /// AddRowType is an enum, so the property grid offers its members as a drop-down. The
        /// chosen member is written before the refresh.
        /// </summary>
        [Category("Dynamisk tabell")]
        [Description("Angi om det skal vises knapp for å legge til rad nederst eller øverst i tabellen, eller både nederst og øverst.")]
        public eDocument.Controls.AddRowTypes AddRowType
        {
            get
            {
                return CoreDataGrid.AddRowType;
            }
            set
            {
                CoreDataGrid.AddRowType = value;
                DesignerObject.UpdateObject();
            }
        }
        [Category("Dynamisk tabell avansert")]
        [Description("Angi knapp type. Velg mellom tradisjonell 'knapp' og vanlig hyperlink.")]
        public eDocument.Controls.ButtonTypes ButtonType
        {
            get
            {
                return CoreDataGrid.ButtonType;
            }
            set
            {
                CoreDataGrid.ButtonType = value;
                DesignerObject.UpdateObject();
            }
        }
        [Category("Dynamisk tabell")]
        [Description("Angi tekst for 'Slett rad' overskrift")]
        public string DeleteRowHeaderText
        {
            get
            {
                return CoreDataGrid.DeleteRowHeaderText;
            }
            set
            {
                CoreDataGrid.DeleteRowHeaderText = value;
                DesignerObject.UpdateObject();
            }
        }
        [Category("Dynamisk tabell")]
        [Description("Angi tekst for 'Slett rad'")]
        public string DeleteRowItemText
        {
            get
            {
                return CoreDataGrid.DeleteRowItemText;
            }
            set
            {
                CoreDataGrid.DeleteRowItemText = value;
                DesignerObject.UpdateObject();
            }
        }
        /// <summary>
        /// EnableAdd, EnableDelete and EnableMoveUpDown each change one flag on the grid and then
        /// refresh. They are not checked against one another, so any combination can be stored,
        /// including all three off.
        /// </summary>
        [Category("Dynamisk tabell")]
        [Description("Angi om det skal være tillat å legge til flere rader")]
        public bool EnableAdd
        {
            get
            {
                return CoreDataGrid.EnableAdd;
            }
            set
            {
                CoreDataGrid.EnableAdd = value;
                DesignerObject.UpdateObject();
            }
        }
        [Category("Dynamisk tabell")]
        [Description("Angi om det skal være tillat å slette en rad")]
        public bool EnableDelete
        {
            get
            {
                return CoreDataGrid.EnableDelete;
            }
            set
            {
                CoreDataGrid.EnableDelete = value;
                DesignerObject.UpdateObject();
            }
        }
        [Category("Dynamisk tabell")]
        [Description("Angi om det skal være tillatt å flytte rader opp og ned")]
        public bool EnableMoveUpDown
        {
            get
            {
                return CoreDataGrid.EnableMoveUpDown;
            }
            set
            {
                CoreDataGrid.EnableMoveUpDown = value;
                DesignerObject.UpdateObject();
            }
        }

        /// <summary>
        /// The getter hands the property grid the whole DataGrid rather than its FooterRow, so the
        /// footer editor works on the complete grid. On return, the setter copies only
        /// value.FooterRow back onto the core grid. If the editor returns the same grid instance,
        /// the footer is assigned onto itself before the refresh.
        /// </summary>
        [Category("Dynamisk tabell avansert")]
        [Description("Angi bunnrad")]
        [Editor(
          typeof(eDocument.Designer.Views.Editors.DataGridFooterRowUITypeEditor),
          typeof(UITypeEditor)
        )]
        public eDocument.Controls.DataGrid FooterRow
        {
            get
            {
                return CoreDataGrid;
            }
            set
            {
                CoreDataGrid.FooterRow = value.FooterRow;
                DesignerObject.UpdateObject();
            }
        }
        [Category("Dynamisk tabell avansert")]
        [Description("Angi bunnrad tekst")]
        public string FooterRowCaption
        {
            get
            {
                return CoreDataGrid.FooterRowCaption;
            }
            set
            {
                CoreDataGrid.FooterRowCaption = value;
                DesignerObject.UpdateObject();
            }
        }
        /// <summary>
        /// MaxRows refreshes the designer after writing, but MinRows and RequiredRowCount do not.
        /// None of the three is checked against the others, so a maximum below the minimum is
        /// accepted here.
        /// </summary>
        [Category("Dynamisk tabell")]
        [Description("Angi maximun antall rader en bruker kan angi")]
        public int MaxRows
        {
            get
            {
                return CoreDataGrid.MaxRows;
            }
            set
            {
                CoreDataGrid.MaxRows = value;
                DesignerObject.UpdateObject();
            }
        }
        [Category("Dynamisk tabell")]
        [Description("Angi minimum antall rader en bruker kan angi")]
        public int MinRows
        {
            get
            {
                return CoreDataGrid.MinRows;
            }
            set
            {
                CoreDataGrid.MinRows = value;
            }
        }

        [Category("Dynamisk tabell")]
        [Description("Angi hvor mange rader en bruker må angi")]
        public int RequiredRowCount
        {
            get
            {
                return CoreDataGrid.RequiredRowCount;
            }
            set
            {
                CoreDataGrid.RequiredRowCount = value;
            }
        }
        [Category("Dynamisk tabell")]
        [Description("Angi radledetekst")]
        public string RowCaption
        {
            get
            {
                return CoreDataGrid.RowCaption;
            }
            set
            {
                CoreDataGrid.RowCaption = value;
                DesignerObject.UpdateObject();
            }
        }
        [Category("Dynamisk tabell")]
        [Description("Angi radnummer overskrift")]
        public string RowNumberHeaderText
        {
            get
            {
                return CoreDataGrid.RowNumberHeaderText;
            }
            set
            {
                CoreDataGrid.RowNumberHeaderText = value;
                DesignerObject.UpdateObject();
            }
        }
        /// <summary>
        /// The row template is replaced as a whole object chosen through DataGridUITypeEditor, and
        /// the designer is then refreshed. RowTemplateName below is a separate string that this
        /// setter does not touch.
        /// </summary>
        [Editor(
           typeof(eDocument.Designer.Views.Editors.DataGridUITypeEditor),
           typeof(UITypeEditor)
        ), Category("Dynamisk tabell")]
        [Description("Angi radtemplate")]
        public eDocument.Controls.RowTemplate RowTemplate
        {
            get
            {
                return CoreDataGrid.RowTemplate;
            }
            set
            {
                CoreDataGrid.RowTemplate = value;
                DesignerObject.UpdateObject();
            }
        }
        /// <summary>
        /// Only the name string is written. Changing it neither replaces RowTemplate nor refreshes
        /// the designer.
        /// </summary>
        [Category("Dynamisk tabell")]
        [Description("Angi radtemplatenavn")]
        public string RowTemplateName
        {
            get
            {
                return CoreDataGrid.RowTemplateName;
            }
            set
            {
                CoreDataGrid.RowTemplateName = value;
            }
        }
        [Category("Dynamisk tabell")]
        [Description("Angi om radnummer skal vises")]
        public bool ShowRowNumber
        {
            get
            {
                return CoreDataGrid.ShowRowNumber;
            }
            set
            {
                CoreDataGrid.ShowRowNumber = value;
                DesignerObject.UpdateObject();
            }
        }

        /// <summary>
        /// Both PDF key settings are stored as plain ints with no range check and no refresh.
        /// </summary>
        [Category("Dynamisk tabell")]
        public int PdfKeyIncrementStartIndex
        {
            get
            {
                return CoreDataGrid.PdfKeyIncrementStartIndex;
            }
            set
            {
                CoreDataGrid.PdfKeyIncrementStartIndex = value;
            }
        }

        [Category("Dynamisk tabell")]
        public int StartPdfKeyIncrementOnRowIndex
        {
            get
            {
                return CoreDataGrid.StartPdfKeyIncrementOnRowIndex;
            }
            set
            {
                CoreDataGrid.StartPdfKeyIncrementOnRowIndex= value;
            }
        }
        #endregion

        /// <summary>
        /// The accessor casts CoreObject on every access instead of caching it. Replacing
        /// CoreObject, through this setter or through the base, changes which grid every property
        /// above addresses.
        /// </summary>
        private eDocument.Controls.DataGrid CoreDataGrid
        {
            get { return ((eDocument.Controls.DataGrid)CoreObject); }
            set { CoreObject = value; }
        }

        /// <summary>
        /// The constructor only forwards to the base. The parameter is typed as Field, so the
        /// requirement that it really be a DataGrid is enforced only by the cast on first property
        /// use.
        /// </summary>
        public DataGridPropertyObject(eDocument.Controls.Field coreField, eDocument.Designer.Controls.Control designerControl) : base(coreField, designerControl) { }
    }
}
