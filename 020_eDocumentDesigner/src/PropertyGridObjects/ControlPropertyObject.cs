/*
 * Base property grid view for form fields: id, resource key, horizontal group, query-string
 * source, hiding flags, type name and caption font settings. Every property forwards to the core
 * object read as Field, so the grid edits the document model directly, and none of these setters
 * calls UpdateObject. The properties after HorizontalGroupId are virtual so subclasses such as
 * PanelPropertyObject can override them to hide them or mark them visible in the grid.
 */
using eDocument.Controls;
using System;
using System.ComponentModel;

namespace eDocument.Designer.PropertyGridObjects
{
    public class ControlPropertyObject : PropertyGridObject
    {
        [Category("Datavalg")]
        [Browsable(true)]
        public string Id
        {
            get
            {
                return this.CoreField.Id;
            }
            set
            {
                this.CoreField.Id = value;
            }
        }

        [Category("Datavalg")]
        public string ResourceKey
        {
            get
            {
                return this.CoreField.ResourceKey;
            }

            set
            {
                this.CoreField.ResourceKey = value;
            }
        }

        [Category("Datavalg")]
        [Browsable(true)]
        public string HorizontalGroupId
        {
            get => this.CoreField.HorizontalGroupId;
            set => this.CoreField.HorizontalGroupId = value;
        }

        [Category("Datavalg")]
        public virtual string RetrieveValueFromQueryStringParameter
        {
            get
            {
                return this.CoreField.RetrieveValueFromQueryStringParameter;
            }
            set
            {
                this.CoreField.RetrieveValueFromQueryStringParameter = value;
            }
        }

        [Category("Utseende")]
        public virtual bool IsHidden
        {
            get
            {
                return this.CoreField.IsHidden;
            }
            set
            {
                this.CoreField.IsHidden = value;
            }
        }

        [Category("Datavalg")]
        public virtual bool IsHiddenWhenUserIsLoggedIn
        {
            get
            {
                return this.CoreField.IsHiddenWhenUserIsLoggedIn;
            }
            set
            {
                this.CoreField.IsHiddenWhenUserIsLoggedIn = value;
            }
        }

        [Category("Datavalg")]
        public virtual string Type
        {
            get
            {
                return this.CoreField.GetType().ToString();
            }
        }

        [Category("Font")]
        public virtual bool CaptionFontBold
        {
            // The font properties reach through CaptionFont, so they need the core field's
            // CaptionFont to be non-null; each one reads or changes a single attribute of that
            // font.
            get { return CoreField.CaptionFont.Bold; }
            set { CoreField.CaptionFont.Bold = value; }
        }

        [Category("Font")]
        public virtual bool CaptionFontItalic
        {
            get { return CoreField.CaptionFont.Italic; }
            set { CoreField.CaptionFont.Italic = value; }
        }

        [Category("Font")]
        public virtual bool CaptionFontUnderline
        {
            get { return CoreField.CaptionFont.Underline; }
            set { CoreField.CaptionFont.Underline = value; }
        }

        [Category("Font")]
        public virtual FontUnit CaptionFontSize
        {
            get { return CoreField.CaptionFont.Size; }
            set { CoreField.CaptionFont.Size = value; }
        }

        private Field CoreField
        {
            // Uses as, which yields null instead of throwing when the core object is not a Field;
            // every accessor above then fails with NullReferenceException.
            get { return this.CoreObject as Field; }
            set { CoreObject = value; }
        }

        public ControlPropertyObject(Field coreField, Designer.Controls.Control userControl) : base(coreField, userControl)
        {
        }
    }
}
