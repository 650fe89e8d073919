/*
 * Holds the designer's settings as plain fields behind properties, so a PropertyGrid can edit the
 * object and a formatter can store it as it stands. Every default lives in Reset, which the
 * constructor also calls. The options dialog can edit an instance and undo its changes with Copy.
 * ExtraBinPath is the only setting whose setter does more than store its value: it tells the form
 * manager that the plug-in folder changed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using Crownwood.DotNetMagic.Controls;

namespace eDocument.Designer.Model
{
    /// <summary>
    /// The designer's own settings: looks of the views, section and field defaults, plug-in folder and
    /// publishing warnings. Edited in the options dialog and kept by the form manager in the user's
    /// application data (BinaryFormatter).
    /// </summary>
    [Serializable]
    public class Configuration
    {
        /// <summary>
        /// These private fields are the state that [Serializable] stores. Renaming or retyping one
        /// changes the stored form, and settings saved before the change may no longer read back.
        /// </summary>
        private VisualAppearance documentAppearance;
        private OfficeStyle documentOfficeStyle;
        private TreeControlStyles toolBoxStyle;
        private TreeControlStyles documentMapStyle;
        private Color pathBackgroundColor;
        private Color sectionBackgroundColor;
        private Color sectionNonVisualBackgroundColor;
        private int sectionNonVisualHeight;
        private Size sectionSize;
        private Font sectionCaptionFont;
        private Size sectionGridSize;
        private bool sectionSnapToGrid;
        private Font fieldCaptionFont;
        private Color controlBackgroundColor;
        private Color controlFocusBackgroundColor;
        /// <summary>
        /// Nullable: null means a dynamic table shows all its rows, not a fixed number.
        /// </summary>
        private int? maxVisibleRows;
        /// <summary>
        /// Null until set. Reset also clears it.
        /// </summary>
        private string losSubjectXmlUrl;
        private string extraBinPath;
        private bool warnIfMissingLanguageElementOnPublish;
        private bool warnIfEqualLanguageElementOnPublish;

        public Configuration()
        {
            // Every new instance gets its defaults from Reset, so those defaults need changing in
            // one place only.
            Reset();
        }

        /// <summary>A copy of every setting, which the options dialog puts back when it is cancelled.</summary>
        public Configuration Copy()
        {
            // MemberwiseClone makes a shallow copy. Colors, sizes, enums, ints and bools are
            // copied by value, while the two Font fields and the strings point to the same objects
            // as the original. That is enough for putting the settings back, because every setter
            // swaps the whole reference rather than changing the object.
            return (Configuration)MemberwiseClone();
        }

        /// <summary>Sets every setting back to its default.</summary>
        public void Reset()
        {
            // Reset writes the fields directly rather than through the properties. For example, if
            // ExtraBinPath held a folder, Reset sets it to null but raises no change event, so
            // anything that loaded plug-ins from that folder is not told.
            documentAppearance = VisualAppearance.Tabs;
            documentOfficeStyle = OfficeStyle.Light;
            toolBoxStyle = TreeControlStyles.Group;
            documentMapStyle = TreeControlStyles.Standard;
            pathBackgroundColor = SystemColors.ControlLightLight;
            sectionBackgroundColor = Color.White;
            sectionNonVisualBackgroundColor = Color.Gainsboro;
            sectionNonVisualHeight = 40;
            sectionSize = new Size(600, 400);
            // Each Reset makes new Font objects, so a copy taken earlier keeps its own font
            // references.
            sectionCaptionFont = new Font("Times New Roman", 15);
            sectionGridSize = new Size(10, 10);
            sectionSnapToGrid = true;
            fieldCaptionFont = new Font("Microsoft Sans Serif", 8.25F);
            controlBackgroundColor = SystemColors.ControlLight;
            controlFocusBackgroundColor = Color.LightGoldenrodYellow;
            // Ten rows by default. Null is also allowed and means no limit.
            maxVisibleRows = 10;
            losSubjectXmlUrl = null;
            extraBinPath = null;
            warnIfMissingLanguageElementOnPublish = true;
            warnIfEqualLanguageElementOnPublish = false;
        }

        /// <summary>
        /// Category and Description are read by the PropertyGrid, which groups each property under
        /// its category and shows the description under the grid. The category and description
        /// strings are shown as they stand to the user.
        /// </summary>
        [Category("Dokument"), Description("Hvordan fanene for stiene vises")]
        public VisualAppearance DocumentAppearance
        {
            get { return documentAppearance; }
            set { documentAppearance = value; }
        }

        [Category("Dokument"), Description("Fargeskjema for fanene")]
        public OfficeStyle DocumentOfficeStyle
        {
            get { return documentOfficeStyle; }
            set { documentOfficeStyle = value; }
        }

        [Category("Verktøy"), Description("Utseende på verktøykassen")]
        public TreeControlStyles ToolBoxStyle
        {
            get { return toolBoxStyle; }
            set { toolBoxStyle = value; }
        }

        [Category("Dokumentkart"), Description("Utseende på dokumentkartet")]
        public TreeControlStyles DocumentMapStyle
        {
            get { return documentMapStyle; }
            set { documentMapStyle = value; }
        }

        [Category("Dokument")]
        public Color PathBackgroundColor
        {
            get { return pathBackgroundColor; }
            set { pathBackgroundColor = value; }
        }

        [Category("Side")]
        public Color SectionBackgroundColor
        {
            get { return sectionBackgroundColor; }
            set { sectionBackgroundColor = value; }
        }

        [Category("Side"), Description("Bakgrunnsfarge for feltet med ikke-visuelle elementer")]
        public Color SectionNonVisualBackgroundColor
        {
            get { return sectionNonVisualBackgroundColor; }
            set { sectionNonVisualBackgroundColor = value; }
        }

        /// <summary>
        /// The height the section gives its lower strip of non-visual objects. Reset sets it to 40.
        /// </summary>
        [Category("Side"), Description("Høyde på feltet med ikke-visuelle elementer")]
        public int SectionNonVisualHeight
        {
            get { return sectionNonVisualHeight; }
            set { sectionNonVisualHeight = value; }
        }

        [Category("Side")]
        public Size SectionSize
        {
            get { return sectionSize; }
            set { sectionSize = value; }
        }

        [Category("Side")]
        public Font SectionCaptionFont
        {
            get { return sectionCaptionFont; }
            set { sectionCaptionFont = value; }
        }

        /// <summary>
        /// Used together with SectionSnapToGrid. Reset sets both to a 10 by 10 grid with snapping
        /// on.
        /// </summary>
        [Category("Side"), Description("Avstand mellom punktene elementene festes til")]
        public Size SectionGridSize
        {
            get { return sectionGridSize; }
            set { sectionGridSize = value; }
        }

        [Category("Side"), Description("Fest elementene til rutenettet når de flyttes")]
        public bool SectionSnapToGrid
        {
            get { return sectionSnapToGrid; }
            set { sectionSnapToGrid = value; }
        }

        [Category("Felt")]
        public Font FieldCaptionFont
        {
            get { return fieldCaptionFont; }
            set { fieldCaptionFont = value; }
        }

        [Category("Felt")]
        public Color ControlBackgroundColor
        {
            get { return controlBackgroundColor; }
            set { controlBackgroundColor = value; }
        }

        [Category("Felt")]
        public Color ControlFocusBackgroundColor
        {
            get { return controlFocusBackgroundColor; }
            set { controlFocusBackgroundColor = value; }
        }

        [Category("Felt"), Description("Antall rader en dynamisk tabell viser i designeren (tom: alle)")]
        public int? MaxVisibleRows
        {
            get { return maxVisibleRows; }
            set { maxVisibleRows = value; }
        }

        [Category("Meta"), Description("Adressen emneordlisten (LOS) lastes ned fra")]
        public string LosSubjectXmlUrl
        {
            get { return losSubjectXmlUrl; }
            set { losSubjectXmlUrl = value; }
        }

        [Category("Utvidelser"), Description("Mappe med egne felt, validatorer og metageneratorer (dll)")]
        public string ExtraBinPath
        {
            get { return extraBinPath; }
            set
            {
                // Setting the same value again, including null over null, returns early and raises
                // no event, so a PropertyGrid re-commit does not make the form manager reload
                // plug-ins.
                if (value == extraBinPath)
                    return;
                extraBinPath = value;
                // The event is raised after the new path is stored, so handlers that read
                // ExtraBinPath see the new folder. The setter depends on FormManager.Instance
                // being available whenever this property is set.
                FormManager.Instance.InvokeExtraBinPathSettingChanged(EventArgs.Empty);
            }
        }

        /// <summary>
        /// On by default. Publishing warns when elements have no translation.
        /// </summary>
        [Category("Publisering"), Description("Advar ved publisering om elementer mangler oversettelse")]
        public bool WarnIfMissingLanguageElementOnPublish
        {
            get { return warnIfMissingLanguageElementOnPublish; }
            set { warnIfMissingLanguageElementOnPublish = value; }
        }

        /// <summary>
        /// Off by default. When on, publishing also warns when a translation is the same as the
        /// default language.
        /// </summary>
        [Category("Publisering"), Description("Advar ved publisering om oversettelsen er lik standardspråket")]
        public bool WarnIfEqualLanguageElementOnPublish
        {
            get { return warnIfEqualLanguageElementOnPublish; }
            set { warnIfEqualLanguageElementOnPublish = value; }
        }
    }
}
