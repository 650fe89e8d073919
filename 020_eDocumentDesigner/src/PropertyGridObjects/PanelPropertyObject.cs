/*
 * Presents a panel's settings in the property grid: row rules (required, initial, minimum and
 * maximum rows), row captions and add or delete texts, XML and summary-page options, size, layout
 * and styling. Every property reads and writes the core object cast to Panel. Width, height,
 * built-in caption, orientation, the add and delete flags and texts, maximum rows and row numbers
 * call UpdateObject on the designer object after storing the value; the other setters change only
 * the core panel. The last region changes which inherited input-control properties the grid shows.
 */
using eDocument.Controls;
using System.ComponentModel;
using eDocument.Designer.Views.Editors;

namespace eDocument.Designer.PropertyGridObjects
{
    public class PanelPropertyObject : InputControlPropertyObject
    {

        /// <summary>
        /// Nullable, so null leaves the requirement unset. Nothing ties it to MinRows or MaxRows,
        /// so 5 required rows with MaxRows 3 is stored as given.
        /// </summary>
        [Category("Panel")]
        [Description("Angi hvor mange rader en bruker må angi")]
        public int? RequiredRowCount
        {
            get
            {
                return this.CorePanel.RequiredRowCount;
            }
            set
            {
                this.CorePanel.RequiredRowCount = value;
            }
        }


        [Category("Panel")]
        [Description("Angi radledetekst")]
        public string RowCaption
        {
            get
            {
                return this.CorePanel.RowCaption;
            }
            set
            {
                this.CorePanel.RowCaption = value;
            }
        }

        /// <summary>
        /// Stored on the core panel without notifying the designer object.
        /// </summary>
        [Category("Panel")]
        public bool ExcludePanelElementFromXML
        {
            get
            {
                return this.CorePanel.ExcludePanelElementFromXML;
            }
            set
            {
                this.CorePanel.ExcludePanelElementFromXML = value;
            }
        }

        /// <summary>
        /// Nullable bool: besides true and false, null is passed through to the core panel as
        /// given.
        /// </summary>
        [Category("Panel")]
        public bool? ShowPanelTitleOnSummaryPage
        {
            get
            {
                return this.CorePanel.ShowPanelTitleOnSummaryPage;
            }
            set
            {
                this.CorePanel.ShowPanelTitleOnSummaryPage = value;
            }
        }
            
        [Category("Datavalg")]
        public string Code
        {
            get
            {
                return CorePanel.Code;
            }
            set
            {
                CorePanel.Code = value;
            }
        }

        [Category("Utseende")]
        public int Width
        {
            get
            {
                return this.CorePanel.Width;
            }
            set
            {
                this.CorePanel.Width = value;
                // The new width is stored before UpdateObject runs, so the designer object is
                // notified of the changed size; Height below follows the same order.
                this.DesignerObject.UpdateObject();
            }
        }

        [Category("Utseende")]
        public int Height
        {
            get
            {
                return this.CorePanel.Height;
            }
            set
            {
                this.CorePanel.Height = value;
                this.DesignerObject.UpdateObject();
            }
        }

        [Category("Utseende")]
        public bool ShowBuiltInCaption
        {
            get
            {
                return CorePanel.ShowBuiltInCaption;
            }
            set
            {
                CorePanel.ShowBuiltInCaption = value;
                // Stored first, then UpdateObject is called, as for the other layout changes.
                DesignerObject.UpdateObject();
            }
        }

        [Category("Utseende")]
        public bool Horizontal
        {
            get
            {
                return CorePanel.Horizontal;
            }
            set
            {
                CorePanel.Horizontal = value;
                DesignerObject.UpdateObject();
            }
        }

        /// <summary>
        /// Unlike the appearance setters above, this one does not call UpdateObject; only the core
        /// panel changes.
        /// </summary>
        [Category("Panel")]
        public bool ShowBorder
        {
            get
            {
                return CorePanel.ShowBorder;
            }
            set
            {
                CorePanel.ShowBorder = value;
            }
        }

        [Category("Panel")]
        [Description("Angi navn på panelrad")]
        public string PanelRowName
        {
            get
            {
                return CorePanel.PanelRowName;
            }
            set
            {
                CorePanel.PanelRowName = value;
            }
        }

        /// <summary>
        /// Nullable; no check against MinRows or MaxRows here, so 10 initial rows with MaxRows 4 is
        /// accepted.
        /// </summary>
        [Category("Panel")]
        public int? InitialRows
        {
            get
            {
                return CorePanel.InitialRows;
            }
            set
            {
                CorePanel.InitialRows = value;
            }
        }

        [Category("Panel")]
        [Description("Angi tekst for 'Legg til rad'")]
        public string AddRowCaption
        {
            get
            {
                return CorePanel.AddRowCaption;
            }
            set
            {
                CorePanel.AddRowCaption = value;
                // The add-row text is stored before the designer object is notified.
                DesignerObject.UpdateObject();
            }
        }

        [Category("Panel")]
        [Description("Angi om det skal være tillat å legge til flere rader")]
        public bool EnableAdd
        {
            get
            {
                return CorePanel.EnableAdd;
            }
            set
            {
                CorePanel.EnableAdd = value;
                DesignerObject.UpdateObject();
            }
        }

        [Category("Panel")]
        [Description("Angi om det skal være tillat å slette en rad")]
        public bool EnableDelete
        {
            get
            {
                return CorePanel.EnableDelete;
            }
            set
            {
                CorePanel.EnableDelete = value;
                DesignerObject.UpdateObject();
            }
        }

        [Category("Panel")]
        [Description("Angi tekst for 'Slett rad'")]
        public string DeleteRowText
        {
            get
            {
                return CorePanel.DeleteRowText;
            }
            set
            {
                CorePanel.DeleteRowText = value;
                DesignerObject.UpdateObject();
            }
        }

        /// <summary>
        /// Calls UpdateObject after the write, while MinRows below does not. Neither setter checks
        /// that MinRows is at most MaxRows, so MinRows 4 with MaxRows 2 is accepted.
        /// </summary>
        [Category("Panel")]
        [Description("Angi maximun antall rader en bruker kan angi")]
        public int MaxRows
        {
            get
            {
                return CorePanel.MaxRows;
            }
            set
            {
                CorePanel.MaxRows = value;
                DesignerObject.UpdateObject();
            }
        }

        [Category("Panel")]
        [Description("Angi minimum antall rader en bruker kan angi")]
        public int MinRows
        {
            get
            {
                return CorePanel.MinRows;
            }
            set
            {
                CorePanel.MinRows = value;
            }
        }

        [Category("Panel")]
        [Description("Angi om radnummer skal vises")]
        public bool ShowRowNumber
        {
            get
            {
                return CorePanel.ShowRowNumber;
            }
            set
            {
                CorePanel.ShowRowNumber = value;
                DesignerObject.UpdateObject();
            }
        }

        /// <summary>
        /// PanelColor, HasPadding and IsPanelCollapsible forward without calling UpdateObject, so
        /// the designer object is not notified when they change.
        /// </summary>
        [Category("Panel")]
        public Panel.PanelColors PanelColor
        {
            get { return this.CorePanel.PanelColor; }
            set { this.CorePanel.PanelColor = value; }
        }

        [Category("Panel")]
        public bool HasPadding
        {
            get { return this.CorePanel.HasPadding; }
            set { this.CorePanel.HasPadding = value; }
        }

        [Category("Panel")]
        public bool IsPanelCollapsible
        {
            get { return this.CorePanel.IsPanelCollapsible; }
            set { this.CorePanel.IsPanelCollapsible = value; }
        }

        #region "Invalid properties"

        /// <summary>
        /// Browsable(false) on an override hides the inherited Required from the grid while keeping
        /// its base behaviour; Noark4Type and the query-string property below are hidden the same
        /// way.
        /// </summary>
        [Browsable(false)]
        public override bool Required
        {
            get { return base.Required; }
            set { base.Required = value; }
        }

        [Browsable(false)]
        public override string Noark4Type
        {
            get { return base.Noark4Type; }
            set { base.Noark4Type = value; }
        }

        [Browsable(false)]
        public override string RetrieveValueFromQueryStringParameter
        {
            get { return base.RetrieveValueFromQueryStringParameter; }
            set { base.RetrieveValueFromQueryStringParameter = value; }
        }

        /// <summary>
        /// These four overrides mark the caption font properties as visible for panels; their
        /// getters and setters only call the base.
        /// </summary>
        [Browsable(true)]
        public override bool CaptionFontBold
        {
            get { return base.CaptionFontBold; }
            set { base.CaptionFontBold = value; }
        }

        [Browsable(true)]
        public override bool CaptionFontItalic
        {
            get { return base.CaptionFontItalic; }
            set { base.CaptionFontItalic = value; }
        }

        [Browsable(true)]
        public override bool CaptionFontUnderline
        {
            get { return base.CaptionFontUnderline; }
            set { base.CaptionFontUnderline = value; }
        }

        [Browsable(true)]
        public override FontUnit CaptionFontSize
        {
            get { return base.CaptionFontSize; }
            set { base.CaptionFontSize = value; }
        }

        #endregion

        /// <summary>
        /// Casts on each access, so any panel property throws InvalidCastException if the core
        /// object is not a Panel.
        /// </summary>
        private Panel CorePanel
        {
            get { return (Panel)this.CoreObject; }
            set { this.CoreObject = value; }
        }

        /// <summary>
        /// Passes the core field and designer control to InputControlPropertyObject.
        /// </summary>
        public PanelPropertyObject(Field coreField, Designer.Controls.Control designerControl) : base(coreField, designerControl)
        {
        }
    }
}
