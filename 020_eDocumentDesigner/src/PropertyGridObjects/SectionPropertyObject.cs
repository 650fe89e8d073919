/*
 * Puts the settings of a document Section in the property grid, forwarding each property to the
 * core section held in CoreObject. Visibility conditions are created lazily: reading Conditions
 * makes an empty collection with All set to true. Until such a collection exists,
 * SectionConditionsAll reports true and ignores writes. Changing SectionTitleCaption refreshes the
 * designer section and raises a document-structure event on FormManager. The other setters change
 * only the core section.
 */
using eDocument.Controls;
using eDocument.Designer.Controls;
using eDocument.Designer.Model;
using eDocument.Designer.Views;
using eDocument.DOM;
using eDocument.Globalization;
using System;
using System.ComponentModel;
using System.Windows.Forms.Design;
using System.Windows.Forms;
using eDocument.Designer.Views.Editors;
using System.Drawing.Design;
using eDocument.Designer.Common;
using eDocument.Core;

namespace eDocument.Designer.PropertyGridObjects{
    public class SectionPropertyObject : PropertyGridObject {
        [Category("Side")]
        public Boolean Enabled{
            get{
                return CoreSection.Enabled;
            }
            set{
                CoreSection.Enabled = value;
            }
        }

        [Category("Side")]
        public Boolean IsHidden{
            get{
                return CoreSection.IsHidden;
            }
            set{
                CoreSection.IsHidden = value;
            }
        }

        [Category("Side")]
        [EditorAttribute(typeof(ConditionCollectionUITypeEditor), typeof(UITypeEditor))]
        public ConditionCollection Conditions{
            get{
                // On first read, when the section has no visible conditions, a new collection with
                // All set to true is stored on the section. Reading this property in the grid
                // therefore changes the model.
                if (CoreSection.SectionVisibleConditions == null){
                    CoreSection.SectionVisibleConditions = new ConditionCollection();
                    CoreSection.SectionVisibleConditions.All = true;
                }
                return CoreSection.SectionVisibleConditions;
            }
            set{
                CoreSection.SectionVisibleConditions = value;
                // Any assigned collection has All forced to true, so a collection set up with All
                // false comes back reading true.
                CoreSection.SectionVisibleConditions.All = true;
            }
        }

        [Category("Side")]
        public Boolean SectionConditionsAll
        {
            // With no collection the getter reports true, the same value the Conditions getter
            // would create. For example, on a fresh section, setting this to false is dropped and
            // it still reads true. Once Conditions has been read or assigned, writes take effect.
            get{
                if (CoreSection.SectionVisibleConditions == null)
                    return true;
                else
                    return CoreSection.SectionVisibleConditions.All;
            }
            set{
                if (CoreSection.SectionVisibleConditions != null)
                    CoreSection.SectionVisibleConditions.All = value;
            }
        }

        [Category("Side")]
        [EditorAttribute(typeof(ConditionsUITypeEditor), typeof(UITypeEditor))]
        public eDocument.DOM.Section.ConditionList ConditionCollections
        {
            // This property has no setter, so edits persist only through changes made to the
            // returned FieldConditions list itself.
            get{
                return CoreSection.FieldConditions;
            }
        }

        [Category("Side")]
        [EditorAttribute(typeof(ReadMoreControlUITypeEditor), typeof(UITypeEditor))]
        public ReadMoreControl ReadMoreControl{
            get{
                return CoreSection.ReadMoreControl;
            }
            set{
                CoreSection.ReadMoreControl = value;
            }
        }

        [Category("Side")]
        [Description("Sidens overskrift, som vist på sammendraget.")]
        public string SummaryPageCaption
        {
            get{
                return CoreSection.SummaryPageCaption;
            }
            set
            {
                CoreSection.SummaryPageCaption = value;
            }
        }

        [Category("Side")]
        [Description("Sidens overskrift, som vist i sidetittel.")]
        public string SectionTitleCaption
        {
            get{
                return this.CoreSection.Caption;
            }
            set
            {
                // The caption is stored before the refresh and the event, so both of them see the
                // new title.
                this.CoreSection.Caption = value;
                this.DesignerObject.UpdateObject();
                // Inform that the structure has been modified. The summary will be updated this way.
                FormManager.Instance.OnDocumentStructureModified(new EventArgs());
            }
        }

        [Category("Hjelpetekster")]
        [Description("Valgfri. Benyttes for lengre hjelpetekster. Bruk HelpText for korte tekster")]
        [Editor(typeof(StringUITypeEditor), typeof(UITypeEditor))]
        public string Explanation
        {
            get { return this.CoreSection.Explanation; }
            set { this.CoreSection.Explanation = value; }
        }

        [Category("Hjelpetekster")]
        [Description("Valgfri. Benyttes som en kortere forklaring på feltet. Benytt Explanation for lengre tekster")]
        [Editor(typeof(StringUITypeEditor), typeof(UITypeEditor))]
        public string HelpText
        {
            get { return this.CoreSection.HelpText; }
            set { this.CoreSection.HelpText = value; }
        }

        [Category("Datavalg")]
        [Description("Sidens navn i XML dokumentet.")]
        public string Name{
            get{
                return this.CoreSection.Name;
            }
            set{
                this.CoreSection.Name = value;
            }
        }
        [Category("Datavalg")]
        public string ResourceKey
        {
            get {
                return this.CoreSection.ResourceKey;
            }
            set {
                this.CoreSection.ResourceKey = value;
            }
        }        
        
        [Category("PDF")]
        public bool ForceNewPDFPage
        {
            get {
                return this.CoreSection.ForceNewPDFPage;
            }
            set {
                this.CoreSection.ForceNewPDFPage = value;
            } 
        }
        /// <summary>
        /// Casts CoreObject on each access and throws InvalidCastException if the core object has
        /// been replaced with anything but a DOM Section.
        /// </summary>
        private eDocument.DOM.Section CoreSection{
            get { return (eDocument.DOM.Section)this.CoreObject; }
            set { this.CoreObject = value; }
        }

        /// <summary>
        /// The designer Section becomes the designer object, so the UpdateObject call in
        /// SectionTitleCaption goes to it.
        /// </summary>
        public SectionPropertyObject(eDocument.DOM.Section coreSection, eDocument.Designer.Views.Section designerSection) : base(coreSection, designerSection) {}
    }
}
