/*
 * Maps document-wide settings onto a priroRo object for the designer's property grid, grouped by
 * Category into signing, payment, PDF, Dublin Core metadata and data-selection sections. Most
 * properties read and write the priroRo directly or its DublinCoreMeta child. None of them calls
 * UpdateObject the way the data grid wrapper does. Two setters involve FormManager.Instance:
 * Caption raises a document-structure-modified notification after writing, and DefaultCulture
 * passes the change to FormManager instead of assigning it on the document.
 */
using eDocument.DOM;
using eDocument.Designer.Model;
using eDocument.Designer.Views.Editors;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Design;
using System.Globalization;

namespace eDocument.Designer.PropertyGridObjects
{
    /// <summary>
    /// Document-level settings. Unlike the field wrappers, it edits the priroRo root, including
    /// payment, e-signing, PDF output and metadata.
    /// </summary>
    public class DocumentPropertyObject : PropertyGridObject
    {
        /// <summary>
        /// Width has no Category attribute, so the WinForms property grid lists it under its
        /// default Misc group. As an int?, it can be cleared to null, and that null is written to
        /// the document.
        /// </summary>
        public int? Width
        {
            get
            {
                return CoreDocument.Width;
            }
            set
            {
                CoreDocument.Width = value;
            }
        }

        /// <summary>
        /// Shown as DifiSignSubject but stored in the document's DifiSignTitle member.
        /// DifiSignMessage below uses the same name on both sides.
        /// </summary>
        [Category("Difi signering")]
        public string DifiSignSubject
        {
            get
            {
                return CoreDocument.DifiSignTitle;
            }
            set
            {
                CoreDocument.DifiSignTitle = value;
            }
        }
        [Category("Difi signering")]
        public string DifiSignMessage
        {
            get
            {
                return CoreDocument.DifiSignMessage;
            }
            set
            {
                CoreDocument.DifiSignMessage = value;
            }
        }
        /// <summary>
        /// The three amounts are independent nullable doubles. Nothing here keeps the minimum below
        /// the maximum or the fixed amount between them, and null clears a setting.
        /// </summary>
        [Category("Betaling")]
        public double? PaymentFixedAmount
        {
            get
            {
                return CoreDocument.PaymentFixedAmount;
            }
            set
            {
                CoreDocument.PaymentFixedAmount = value;
            }
        }
        [Category("Betaling")]
        public double? PaymentMaximumAmount
        {
            get
            {
                return CoreDocument.PaymentMaximumAmount;
            }
            set
            {
                CoreDocument.PaymentMaximumAmount = value;
            }
        }
        [Category("Betaling")]
        public double? PaymentMinimumAmount
        {
            get
            {
                return CoreDocument.PaymentMinimumAmount;
            }
            set
            {
                CoreDocument.PaymentMinimumAmount = value;
            }
        }

        /// <summary>
        /// PaymentType is nullable too, so the grid can leave it unset. The value is passed through
        /// as is.
        /// </summary>
        [Category("Betaling")]
        public PaymentType? PaymentType
        {
            get
            {
                return CoreDocument.PaymentType;
            }
            set
            {
                CoreDocument.PaymentType = value;
            }
        }

        /// <summary>
        /// There is no Category attribute, so this property appears in the default group.
        /// ReadMoreControlUITypeEditor supplies the editing dialog, and whatever object it returns
        /// replaces the document's ReadMoreControl.
        /// </summary>
        [Editor(
          typeof(ReadMoreControlUITypeEditor),
          typeof(UITypeEditor)
        )]
        public eDocument.DOM.ReadMoreControl ReadMoreControl
        {
            get
            {
                return this.CoreDocument.ReadMoreControl;
            }
            set
            {
                this.CoreDocument.ReadMoreControl = value;
            }
        }

        /// <summary>
        /// The list is edited with PDFSignatureUITypeEditor. The setter assigns the returned list
        /// to PdfSignatures as a whole.
        /// </summary>
        [Category("PDF")]
        [Editor(
          typeof(PDFSignatureUITypeEditor),
          typeof(UITypeEditor)
        )]
        public List<Core.ResponseGen.FriendlyPdf.Signature> PDFSignature
        {
            get
            {
                return this.CoreDocument.PdfSignatures;
            }
            set
            {
                this.CoreDocument.PdfSignatures = value;
            }
        }


        /// <summary>
        /// Both PDF texts use StringUITypeEditor for editing and are stored as given, with no
        /// checks for null or empty.
        /// </summary>
        [Editor(
          typeof(StringUITypeEditor),
          typeof(UITypeEditor)
        ), Category("PDF")]
        public string PDFHelpText
        {
            get
            {
                return this.CoreDocument.PdfHelpText;
            }
            set
            {
                this.CoreDocument.PdfHelpText = value;
            }
        }

        [Editor(
          typeof(StringUITypeEditor),
          typeof(UITypeEditor)
        ), Category("PDF")]
        public string PDFFooterText
        {
            get
            {
                return this.CoreDocument.PdfFooterText;
            }
            set
            {
                this.CoreDocument.PdfFooterText = value;
            }
        }

        /// <summary>
        /// Maps onto the document's SignaturesInSubmittedPDF member, whose name differs in letter
        /// case from the one shown in the grid.
        /// </summary>
        [Category("PDF")]
        public bool SignaturesInSubmittedPdf
        {
            get
            {
                return CoreDocument.SignaturesInSubmittedPDF;
            }
            set
            {
                this.CoreDocument.SignaturesInSubmittedPDF = value;
            }
        }

        #region metadata
        [Category("Meta (Dublin Core)")]
        public string Caption
        {
            get
            {
                return this.CoreDocument.Caption;
            }
            set
            {
                this.CoreDocument.Caption = value;
                // Caption is the only metadata setter that notifies FormManager. The notification
                // follows the write, so it is raised after the document already holds the new
                // caption.
                FormManager.Instance.OnDocumentStructureModified(new EventArgs());
            }
        }
        /// <summary>
        /// LosSubject is chosen through MetaSubjectCollectionUITypeEditor rather than typed. This
        /// property and every metadata property through Rights are stored on
        /// CoreDocument.DublinCoreMeta, so each getter and setter needs that child object to be
        /// non-null.
        /// </summary>
        [Editor(
         typeof(MetaSubjectCollectionUITypeEditor),
         typeof(UITypeEditor)
       ), Category("Meta (Dublin Core)")]
        public DOM.LosSubject LosSubject
        {
            get
            {
                return this.CoreDocument.DublinCoreMeta.LosSubject;
            }
            set
            {
                this.CoreDocument.DublinCoreMeta.LosSubject = value;
            }
        }
        [Category("Meta (Dublin Core)")]
        public string Subject
        {
            get
            {
                return this.CoreDocument.DublinCoreMeta.Subject;
            }
            set
            {
                this.CoreDocument.DublinCoreMeta.Subject = value;
            }
        }
        [Category("Meta (Dublin Core)")]
        public string Description
        {
            get
            {
                return this.CoreDocument.DublinCoreMeta.Description;
            }
            set
            {
                this.CoreDocument.DublinCoreMeta.Description = value;
            }
        }
        [Category("Meta (Dublin Core)")]
        public string Publisher
        {
            get
            {
                return this.CoreDocument.DublinCoreMeta.Publisher;
            }
            set
            {
                this.CoreDocument.DublinCoreMeta.Publisher = value;
            }
        }
        [Category("Meta (Dublin Core)")]
        public string Contributor
        {
            get
            {
                return this.CoreDocument.DublinCoreMeta.Contributor;
            }
            set
            {
                this.CoreDocument.DublinCoreMeta.Contributor = value;
            }
        }
        /// <summary>
        /// Date is nullable, so the grid can clear it, and null is then stored on the metadata.
        /// </summary>
        [Category("Meta (Dublin Core)")]
        public DateTime? Date
        {
            get
            {
                return this.CoreDocument.DublinCoreMeta.Date;
            }
            set
            {
                this.CoreDocument.DublinCoreMeta.Date = value;
            }
        }
        [Category("Meta (Dublin Core)")]
        public string Type
        {
            get
            {
                return this.CoreDocument.DublinCoreMeta.Type;
            }
            set
            {
                this.CoreDocument.DublinCoreMeta.Type = value;
            }
        }
        [Category("Meta (Dublin Core)")]
        public string Format
        {
            get
            {
                return this.CoreDocument.DublinCoreMeta.Format;
            }
            set
            {
                this.CoreDocument.DublinCoreMeta.Format = value;
            }
        }
        [Category("Meta (Dublin Core)")]
        public string Identifier
        {
            get
            {
                return this.CoreDocument.DublinCoreMeta.Identifier;
            }
            set
            {
                this.CoreDocument.DublinCoreMeta.Identifier = value;
            }
        }
        [Category("Meta (Dublin Core)")]
        public string Source
        {
            get
            {
                return this.CoreDocument.DublinCoreMeta.Source;
            }
            set
            {
                this.CoreDocument.DublinCoreMeta.Source = value;
            }
        }
        [Category("Meta (Dublin Core)")]
        public string Language
        {
            get
            {
                return this.CoreDocument.DublinCoreMeta.Language;
            }
            set
            {
                this.CoreDocument.DublinCoreMeta.Language = value;
            }
        }
        [Category("Meta (Dublin Core)")]
        public string Relation
        {
            get
            {
                return this.CoreDocument.DublinCoreMeta.Relation;
            }
            set
            {
                this.CoreDocument.DublinCoreMeta.Relation = value;
            }
        }
        [Category("Meta (Dublin Core)")]
        public string Coverage
        {
            get
            {
                return this.CoreDocument.DublinCoreMeta.Coverage;
            }
            set
            {
                this.CoreDocument.DublinCoreMeta.Coverage = value;
            }
        }
        [Category("Meta (Dublin Core)")]
        public string Rights
        {
            get
            {
                return this.CoreDocument.DublinCoreMeta.Rights;
            }
            set
            {
                this.CoreDocument.DublinCoreMeta.Rights = value;
            }
        }
        #endregion
        #region documentData
        /// <summary>
        /// Name and ResourceKey share the Datavalg category but sit in different regions. Both are
        /// plain strings stored on the document without checks.
        /// </summary>
        [Category("Datavalg")]
        public string Name
        {
            get
            {
                return this.CoreDocument.Name;
            }
            set
            {
                this.CoreDocument.Name = value;
            }
        }
        #endregion

        #region Localization

        [Category("Datavalg")]
        public string ResourceKey
        {
            get
            {
                return this.CoreDocument.ResourceKey;
            }
            set
            {
                this.CoreDocument.ResourceKey = value;
            }
        }

        #endregion

        /// <summary>
        /// The getter reads the document's culture directly, but the setter never assigns it on the
        /// document. Instead, it wraps the chosen CultureInfo in a CultureInfoWrapper and passes it
        /// to FormManager.Instance.ChangeDefaultCulture. With no Category attribute, the property
        /// falls in the default group.
        /// </summary>
        public CultureInfo DefaultCulture
        {
            get
            {
                return CoreDocument.DefaultCulture;
            }
            set
            {
                // A null choice is ignored, so clearing the cell keeps the current culture rather
                // than unsetting it.
                if (value != null)
                    FormManager.Instance.ChangeDefaultCulture(new CultureInfoWrapper(value));
            }
        }

        /// <summary>
        /// The accessor has no setter, so unlike the field wrappers this class cannot point itself
        /// at another core object through its own accessor.
        /// </summary>
        private eDocument.DOM.priroRo CoreDocument
        {
            get { return ((eDocument.DOM.priroRo)CoreObject); }
        }

        /// <summary>
        /// Takes a priroRo directly, plus a Common.IDesignerObject instead of a designer control,
        /// and forwards both to PropertyGridObject.
        /// </summary>
        public DocumentPropertyObject(eDocument.DOM.priroRo coreDocument, Common.IDesignerObject designerObject) : base(coreDocument, designerObject) { }
    }
}
