/*
 * Renders a file-upload field whose content and file name are stored in the document model, not in
 * the control. While the model holds no file it shows a file input. Once a file is stored it shows
 * the name in a read-only box, plus a remove button when the field is enabled. Construct builds
 * these controls, and CreateChildControls chooses which to show. SaveValue reads the posted file,
 * optionally encrypts it and stores the bytes and a unique name. The remove button clears the
 * model and makes the section save and rebuild.
 */
using System;
using System.Collections;
using System.IO;
using System.Security.Cryptography;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

using Common.Logging;

using eDocument.Controls;
using eDocument.Core.Model;

using Brevity;

namespace eDocument.Viewer.Controls.Fields
{
    /// <summary>
    /// Represents a FileBox input on a viewer page.
    /// </summary>
    internal sealed class FileBox : InputField, INamingContainer
    {
        #region Class Variables
        private static readonly ILog log = LogManager.GetLogger(typeof(FileBox).FullName);
        #endregion Class Variables

        #region Fields
        /// <summary>
        /// The file input is the focus target; its ID is the core field's InnerGuid.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlInputFile iflAttachment;
        /// <summary>
        /// Created in Construct only when the model already holds a file; CreateChildControls adds
        /// it only in that case.
        /// </summary>
        private System.Web.UI.WebControls.TextBox txtAttachmentName;
        private Button btnRemoveAttachment;
        #endregion Fields

        #region Properties
        internal override string InnerCssClass
        {
            get
            {
                string s = null;
                if (this.InnerFileBox != null)
                {
                    s = this.InnerFileBox.Attributes["class"];
                }
                return s;
            }
            set
            {
                if (this.InnerFileBox != null)
                {
                    this.InnerFileBox.Attributes["class"] = value;
                }
            }
        }

        /// <summary>
        /// Setting this has no effect on the field.
        /// </summary>
        public override Boolean AutoPostBack
        {
            set { /*do nothing*/ }
        }

        public override Boolean CanHaveFocus
        {
            get { return true; }
        }

        public override ArrayList InnerWebControls
        {
            get
            {
                ArrayList webControls = new ArrayList();
                webControls.Add(this.InnerFileBox);
                return webControls;
            }
        }

        internal System.Web.UI.HtmlControls.HtmlInputFile InnerFileBox
        {
            get { return this.iflAttachment; }
        }

        /// <summary>
        /// Falls back to an empty string before Construct has created the file input.
        /// </summary>
        protected override string FocusFieldID
        {
            get
            {
                if (this.iflAttachment != null)
                {
                    return this.iflAttachment.ID;
                }

                return "";
            }
        }

        /// <summary>
        /// The value lives in the model, so the control reports an empty string and ignores writes.
        /// </summary>
        public override string StringValue
        {
            get { return ""; }
            set { /*do nothing*/ }
        }
        #endregion Properties

        #region Constructors
        public FileBox(eDocument.Viewer.Model.ViewerModel viewerModel)
            : base(viewerModel)
        {
        }
        #endregion Constructors

        #region Methods
        #region Declaring
        #region Construct
        public override void Construct(eDocument.Controls.Field coreField)
        {
            base.Construct(coreField);

            eDocument.Controls.FileBox coreFileBox = (eDocument.Controls.FileBox)coreField;

            iflAttachment = new HtmlInputFile();
            iflAttachment.ID = coreFileBox.InnerGuid;
            iflAttachment.EnableViewState = this.EnableViewState;
            iflAttachment.MaxLength = 10;

            if (this.ViewerModel != null)
            {
                // HtmlInputFile has no TabIndex property, so the index is written as a raw
                // tabindex attribute.
                iflAttachment.Attributes["tabindex"] = this.ViewerModel.GetAndUpdateTabIndex(this.CoreInputField).ToString();
            }

            SetupJavaScriptEventAttribute(iflAttachment.Attributes);
            CreateJavaScriptFieldHelpAttribute(iflAttachment.Attributes);

            // The name box is disabled, so the stored name is shown but cannot be edited.
            if (!coreFileBox.IsEmpty(this.ViewerModel.ViewerContext.CoreModel, ContainerIdentificator))
            {
                this.txtAttachmentName = new System.Web.UI.WebControls.TextBox();
                this.txtAttachmentName.Text = coreFileBox.GetStringValue(this.ViewerModel.ViewerContext.CoreModel, ContainerIdentificator);
                this.txtAttachmentName.Enabled = false;
                this.btnRemoveAttachment = new Button();
                this.btnRemoveAttachment.Text = coreFileBox.RemoveAttatchmentButtonCaption;
                this.btnRemoveAttachment.Click += new System.EventHandler(this.btnRemoveAttachment_Click);
            }

            // The error class is set only when one is configured and the validators hold the key
            // ContainerIdentificator + "_" + InnerGuid; it goes in the class attribute because the
            // input is an HTML control.
            if (this.ViewerModel.CssClassError != null && this.ViewerModel.CssClassError.Length > 0)
            {
                if (this.ViewerModel.Validators.Contains(ContainerIdentificator + "_" + this.CoreInputField.InnerGuid))
                {
                    this.iflAttachment.Attributes["class"] = this.ViewerModel.CssClassError;
                }
            }
        }
        #endregion Construct

        #region CreateChildControls
        protected override void CreateChildControls()
        {
            try
            {
                // While the viewer model is in error state, no children are built at all.
                if (!this.ViewerModel.IsError)
                {
                    // Clearing lets the field rebuild after a removal or a save without
                    // duplicating controls.
                    this.Controls.Clear();
                    base.CreateChildControls();

                    if (this.CoreInputField.ShowBuiltInCaption)
                    {
                        this.Controls.Add(this.lblLabel);
                        this.Controls.Add(new LiteralControl("<br/>"));
                    }

                    eDocument.Controls.FileBox field = (eDocument.Controls.FileBox)this.CoreField;
                    // An empty model shows the file input; otherwise the stored name is shown,
                    // with a remove button only when the field is enabled.
                    if (field.IsEmpty(this.ViewerModel.ViewerContext.CoreModel, ContainerIdentificator))
                    {
                        this.Controls.Add(this.iflAttachment);
                    }
                    else
                    {
                        this.Controls.Add(this.txtAttachmentName);
                        if (EvaluateEnabled())
                        {
                            this.Controls.Add(new LiteralControl("&nbsp;"));
                            this.Controls.Add(this.btnRemoveAttachment);
                        }
                    }

                    ForceReload();
                    AddExplanationLink();

                    if (!this.coreField.UseRelativePositioning)
                    {
                        Style.Add("POSITION", "absolute");
                    }

                    // When disabled, the file input gets the disabled attribute and a grey
                    // background, whichever branch above was taken.
                    if (!EvaluateEnabled())
                    {
                        this.iflAttachment.Attributes["disabled"] = "disabled";
                        this.iflAttachment.Style.Add("background-color", "WhiteSmoke");
                    }
                }
            }
            catch
            {
                RegisterException();
                throw;
            }
        }
        #endregion CreateChildControls
        #endregion Declaring

        public override void SaveValue()
        {
            // The posted value passes through RemovePath before it is compared with, and stored
            // as, the field's value.
            String file = eDocument.Controls.FileBox.RemovePath(this.iflAttachment.Value);

            // If the user deletes the attachment name & puts it back in, we don't want to bother saving AGAIN.
            if (String.IsNullOrEmpty(file))
                return;

            String previousValue = this.CoreInputField.GetStringValue(this.ViewerModel.ViewerContext.CoreModel, ContainerIdentificator);

            if (file == previousValue)
                return;

            eDocument.Controls.FileBox fileBox = (eDocument.Controls.FileBox)this.CoreInputField;
            try
            {
                // Content is read only when the name has an extension the core field accepts;
                // otherwise no bytes or no-file flag are written, but the name below is still
                // stored.
                if (eDocument.Controls.FileBox.HasFileExtension(file) && fileBox.IsValidExtension(file))
                {
                    // A posted file of zero length sets the no-file flag instead of storing
                    // content.
                    if (this.iflAttachment.PostedFile.ContentLength != 0)
                    {
                        BinaryReader bin = new BinaryReader(this.iflAttachment.PostedFile.InputStream);
                        // The whole stream is read in one call, with its Length cast to Int32.
                        Byte[] buffer = bin.ReadBytes((Int32)this.iflAttachment.PostedFile.InputStream.Length);

                        if (buffer.Length == 0)
                            return;

                        // When attachments are encrypted the content is encrypted with the model's
                        // key (a base64 CSP blob) before being stored.
                        var encryptionMode = this.ViewerModel.ViewerContext.CoreModel.EncryptionMode;
                        // Both Attachments and All modes encrypt, so from here on buffer holds the
                        // encrypted bytes that SetBinary stores.
                        if (encryptionMode == Encrypt.Attachments || encryptionMode == Encrypt.All)
                        {
                            buffer = ((CoreModel)this.ViewerModel.ViewerContext.CoreModel).EncryptBinary(buffer, this.ViewerModel.ViewerContext.CoreModel.EncryptionKey);
                        }

                        String value = Convert.ToBase64String(buffer);
                        if (String.IsNullOrEmpty(value))
                            throw new InvalidOperationException("PRIRORO-769");

                        fileBox.SetBinary(buffer, this.ViewerModel.ViewerContext.CoreModel, ContainerIdentificator);
                        // Once content is stored, the no-file flag is cleared.
                        fileBox.SetNoFileFlag(false, this.ViewerModel.ViewerContext.CoreModel, ContainerIdentificator);
                    }
                    else
                        fileBox.SetNoFileFlag(true, this.ViewerModel.ViewerContext.CoreModel, ContainerIdentificator);
                }

                // If the model already uses this name, a generated unique name is stored instead.
                if (fileBox.FileNameExists(file, this.ViewerModel.ViewerContext.CoreModel))
                    file = fileBox.GenerateUniqueFileName(file, this.ViewerModel.ViewerContext.CoreModel);

                this.CoreInputField.SetStringValue(file, this.ViewerModel.ViewerContext.CoreModel, ContainerIdentificator);

                // Inside a data grid, a non-empty name makes the parent row validate.
                if (!String.IsNullOrEmpty(file) && this.IsDataGridContained)
                {
                    this.ParentRowInstance.ForceValidate = true;
                }
            }
            catch
            {
                RegisterException();
                throw;
            }
        }

        /// <summary>
        /// Adds a hidden, empty text box with zero width and view state off; each build adds a
        /// fresh one after the file input or the name box.
        /// </summary>
        private void ForceReload()
        {
            System.Web.UI.WebControls.TextBox textBox = new System.Web.UI.WebControls.TextBox();
            textBox.Width = Unit.Pixel(0);
            textBox.Style.Add("width", "0px");
            textBox.Style.Add("display", "none");
            textBox.Text = "";
            textBox.EnableViewState = false;
            this.Controls.Add(textBox);
        }

        protected sealed override ValidateRequest GetValidateRequest(eDocument.DOM.ValidationMode validationMode)
        {
            ValidateRequest validateRequest = base.GetValidateRequest(validationMode);
            return validateRequest;
        }
        #endregion Methods

        #region event handlers
        /// <summary>
        /// Clears the stored file before the section saves. In this state the file input is not on
        /// the page, so no name is posted and this field's SaveValue returns early instead of
        /// writing it back. The section then rebuilds with focus on this field, which now shows the
        /// empty file input.
        /// </summary>
        private void btnRemoveAttachment_Click(object sender, EventArgs e)
        {
            try
            {
                eDocument.Controls.FileBox coreField = (eDocument.Controls.FileBox)this.CoreField;
                String fileName = coreField.GetStringValue(this.ViewerModel.ViewerContext.CoreModel, ContainerIdentificator);

                coreField.ClearValue(this.ViewerModel.ViewerContext.CoreModel, ContainerIdentificator);
                log.DebugFormat("btnRemoveAttachment_Click - FileBox.ClearValue('{0}')", fileName);

                this.ViewerModel.ViewerSection.GiveFocusToFieldWithID = coreField.InnerGuid;
                this.ViewerModel.ViewerSection.SaveValues();
                this.ViewerModel.ViewerSection.UpdateChildControls();
            }
            catch
            {
                RegisterException();
                throw;
            }
        }
        #endregion event handlers
    }
}
