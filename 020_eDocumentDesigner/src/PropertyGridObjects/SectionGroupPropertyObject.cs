/*
 * Exposes a section group's settings in the property grid: group captions, group count limits, the
 * repeatable flag, captions, XML names and resource key. Every property reads and writes the core
 * object cast to SectionGroup. No setter calls UpdateObject, so this class sends the designer
 * section no notification. The constructor ties a core SectionGroup to its designer
 * Views.SectionGroup through the base class.
 */
using eDocument.DOM;
using System.ComponentModel;

namespace eDocument.Designer.PropertyGridObjects
{
    public class SectionGroupPropertyObject : PropertyGridObject
    {
        /// <summary>
        /// Casts on each access, so any property throws InvalidCastException if the core object is
        /// not a SectionGroup.
        /// </summary>
        private SectionGroup CoreSection
        {
            get { return (SectionGroup)this.CoreObject; }
            set { this.CoreObject = value; }
        }

        /// <summary>
        /// The empty Description attributes leave the grid's description pane blank for the
        /// captions, the counts and IsRepeatable.
        /// </summary>
        [Category("Side")]
        [Description("")]
        public string RemoveGroupCaption
        {
            get
            {
                return this.CoreSection.RemoveGroupCaption;
            }
            set
            {
                this.CoreSection.RemoveGroupCaption = value;
            }
        }
        [Category("Side")]
        [Description("")]
        public string AddGroupCaption
        {
            get
            {
                return this.CoreSection.AddGroupCaption;
            }
            set
            {
                this.CoreSection.AddGroupCaption = value;
            }
        }
        [Category("Side")]
        [Description("")]
        public string GroupCaption
        {
            get
            {
                return this.CoreSection.GroupCaption;
            }
            set
            {
                this.CoreSection.GroupCaption = value;
            }
        }

        /// <summary>
        /// Nothing here keeps MinGroupCount at most InitialGroupCount and InitialGroupCount at most
        /// MaxGroupCount; Min 3, Initial 1 and Max 2 would be stored as entered.
        /// </summary>
        [Category("Side")]
        [Description("")]
        public int MaxGroupCount
        {
            get
            {
                return this.CoreSection.MaxGroupCount;
            }
            set
            {
                this.CoreSection.MaxGroupCount = value;
            }
        }
        [Category("Side")]
        [Description("")]
        public int MinGroupCount
        {
            get
            {
                return this.CoreSection.MinGroupCount;
            }
            set
            {
                this.CoreSection.MinGroupCount = value;
            }
        }
        [Category("Side")]
        [Description("")]
        public int InitialGroupCount
        {
            get
            {
                return this.CoreSection.InitialGroupCount;
            }
            set
            {
                this.CoreSection.InitialGroupCount = value;
            }
        }
        /// <summary>
        /// Stored independently of the counts and captions; turning it off resets none of them.
        /// </summary>
        [Category("Side")]
        [Description("")]
        public bool IsRepeatable
        {
            get
            {
                return this.CoreSection.IsRepeatable;
            }
            set
            {
                this.CoreSection.IsRepeatable = value;
            }
        }
        /// <summary>
        /// SummaryPageCaption and Caption are separate core values even though both descriptions
        /// mention the summary page, so editing one leaves the other unchanged.
        /// </summary>
        [Category("Side")]
        [Description("Sidens overskrift, som vist på sammendraget.")]
        public string SummaryPageCaption
        {
            get
            {
                return this.CoreSection.SummaryPageCaption;
            }
            set
            {
                this.CoreSection.SummaryPageCaption = value;
            }
        }
        [Category("Side")]
        [Description("Sidens overskrift, som vist på sammendragssiden")]
        public string Caption
        {
            get
            {
                return this.CoreSection.Caption;
            }
            set
            {
                this.CoreSection.Caption = value;
            }
        }

        /// <summary>
        /// Stored as typed, with no check against XML naming rules; RowName below is handled the
        /// same way.
        /// </summary>
        [Category("Datavalg")]
        [Description("Side-gruppens navn i XML dokumentet.")]
        public string Name
        {
            get
            {
                return this.CoreSection.Name;
            }
            set
            {
                this.CoreSection.Name = value;
            }
        }
        [Category("Datavalg")]
        [Description("Radenes navn i XML dokumentet.")]
        public string RowName
        {
            get
            {
                return this.CoreSection.RowName;
            }
            set
            {
                this.CoreSection.RowName = value;
            }
        }

        /// <summary>
        /// Forwarded to the core section without a designer update, like every other property here.
        /// </summary>
        [Category("Datavalg")]
        public string ResourceKey
        {
            get
            {
                return this.CoreSection.ResourceKey;
            }

            set
            {
                this.CoreSection.ResourceKey = value;
            }
        }

        public SectionGroupPropertyObject(SectionGroup coreSection, Views.SectionGroup designerSection) : base(coreSection, designerSection)
        {

        }
    }
}
