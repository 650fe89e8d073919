/*
 * Property-grid adapter for a field relation. It exposes caption, required flag, name and
 * description, together with the dependent fields, key field and key value input. Every property
 * forwards to the core FieldRelation obtained by casting CoreField, so grid edits change the
 * document model directly. Inherited visibility, query-string and caption-font properties are
 * hidden by Browsable(false) overrides that only delegate to base. No setter here calls
 * DesignerObject.UpdateObject.
 */
using System.ComponentModel;
using System.Web.UI;
using eDocument.Controls;
using eDocument.Designer.Controls;
using eDocument.Designer.Views.Editors;

namespace eDocument.Designer.PropertyGridObjects.FieldRelations
{
    public class FieldRelationPropertyObject : NonInputPropertyObject
    {
        /// <summary>
        /// These overrides exist only to hide the inherited properties; the stored values are
        /// untouched.
        /// </summary>
        [Browsable(false)]
        public override bool IsHiddenWhenUserIsLoggedIn
        {
            get { return base.IsHiddenWhenUserIsLoggedIn; }
            set { base.IsHiddenWhenUserIsLoggedIn = value; }
        }

        [Browsable(false)]
        public override bool IsHidden
        {
            get { return base.IsHidden; }
            set { base.IsHidden = value; }
        }

        [Browsable(false)]
        public override string RetrieveValueFromQueryStringParameter
        {
            get { return base.RetrieveValueFromQueryStringParameter; }
            set { base.RetrieveValueFromQueryStringParameter = value; }
        }


        /// <summary>
        /// Caption, IsRequired, Name and Description carry no Category attribute, so the grid lists
        /// them under its default category.
        /// </summary>
        public string Caption
        {
            get { return ((Field)CoreFieldRelation).Caption; }
            set { ((Field)CoreFieldRelation).Caption = value; }
        }

        public bool IsRequired
        {
            get { return CoreFieldRelation.IsRequired; }
            set { CoreFieldRelation.IsRequired = value; }
        }

        public string Name
        {
            get { return CoreFieldRelation.Name; }
            set { CoreFieldRelation.Name = value; }
        }

        [Editor(typeof(StringUITypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string Description
        {
            get { return CoreFieldRelation.Description; }
            set { CoreFieldRelation.Description = value;}
        }

        #region Relation Propertites

        [Editor(typeof(DependentFieldCollectionUITypeEditor), typeof(System.Drawing.Design.UITypeEditor))]

        public eDocument.Controls.FieldRelations.DependentFieldCollection DependentFields
        {
            get
            {
                // A null collection is replaced by a new empty one that is stored on the core, so
                // the collection editor always receives a non-null instance; as a result, simply
                // reading this property can change the core. The setter can still store null, and
                // the next read replaces it again.
                if (CoreFieldRelation.DependentFields == null)
                {
                    CoreFieldRelation.DependentFields = new eDocument.Controls.FieldRelations.DependentFieldCollection();
                }

                return CoreFieldRelation.DependentFields;
            }
            set { CoreFieldRelation.DependentFields = value; }
        }

        [Editor(typeof(KeyFieldUITypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public eDocument.Controls.FieldRelations.KeyField KeyField
        {
            get { return CoreFieldRelation.KeyField; }
            set { CoreFieldRelation.KeyField = value; }
        }

        /// <summary>
        /// The property is typed InputField, so only input fields can be assigned here.
        /// </summary>
        [Editor(typeof(ChooseFieldOnCurrentAllInputUITypeEditor), typeof(System.Drawing.Design.UITypeEditor))]

        public InputField KeyValueField
        {
            get { return CoreFieldRelation.KeyValueField; }
            set { CoreFieldRelation.KeyValueField = value; }
        }
        #endregion

        #region Deactivated Properties
        /// <summary>
        /// Public but hidden from the grid, with no setter; throws InvalidCastException if
        /// CoreField is not a FieldRelation.
        /// </summary>
        [Browsable(false)]
        public eDocument.Controls.FieldRelations.FieldRelation CoreFieldRelation { get { return (eDocument.Controls.FieldRelations.FieldRelation) CoreField; } }

        [Browsable(false)]
        public override bool CaptionFontBold
        {
            get { return base.CaptionFontBold; }
            set { base.CaptionFontBold = value; }
        }

        [Browsable(false)]
        public override bool CaptionFontUnderline
        {
            get { return base.CaptionFontUnderline; }
            set { base.CaptionFontUnderline = value; }
        }

        [Browsable(false)]
        public override FontUnit CaptionFontSize
        {
            get { return base.CaptionFontSize; }
            set { base.CaptionFontSize = value; }
        }

        [Browsable(false)]
        public override bool CaptionFontItalic
        {
            get { return base.CaptionFontItalic; }
            set { base.CaptionFontItalic = value; }
        }

        #endregion

        /// <summary>
        /// All state comes through the base constructor; this class adds no fields.
        /// </summary>
        public FieldRelationPropertyObject(Field coreField, eDocument.Designer.Controls.Control userControl) : base(coreField, userControl)
        {
        }
    }

    
}
