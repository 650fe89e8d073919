/*
 * A small bordered label control that stands for one non-visual core object inside a
 * DocumentObjects pane. Clicking the control or its caption makes it the focused designer object
 * through FormManager. SetFocus and RemoveFocus switch its background between the configured focus
 * colour and the normal colour. Delete and Cut both take it out of the owning pane.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using eDocument.Core;
using eDocument.Controls;
using eDocument.Designer.Common;
using eDocument.Designer.Model;

namespace eDocument.Designer.Views
{
    public class DocumentObject : UserControl, IDesignerObject, IPropertyGridDisplayable
    {
        /// <summary>
        /// The owning pane; Delete uses it to remove this control.
        /// </summary>
        readonly DocumentObjects _parent;

        public DocumentObject(IeDocumentCoreObject coreObject, DocumentObjects parent)
        {
            InitializeComponent();
            CoreObject = coreObject;
            _parent = parent;
            // The caption is copied once here, and after that only UpdateObject refreshes it.
            caption.Text = CoreObject.Caption;
        }

        private void DocumentObject_Click(object sender, EventArgs e)
        {
            FormManager.Instance.SetFocusedObject(this);
        }

        #region IDesignerObject implementation
        /// <summary>
        /// Returns the core object
        /// </summary>
        public IeDocumentCoreObject CoreObject
        {
            get; private set;
        }

        /// <summary>
        /// Refreshes the caption from the core object.
        /// </summary>
        public void UpdateObject()
        {
            caption.Text = CoreObject.Caption;
        }

        public IPropertyGridObject PropertyGridObject
        {
            get
            {
                // Returns the core object itself when it implements IPropertyGridObject, and null
                // otherwise.
                return CoreObject as IPropertyGridObject; 
            }
            set
            {
                // Replaces the core object; a value that does not implement IeDocumentCoreObject
                // leaves CoreObject null. The caption is not refreshed here.
                CoreObject = value as IeDocumentCoreObject;
            }
        }

        /// <summary>
        /// A call to this method will signal to an object that it is focused
        /// </summary>
        public void SetFocus()
        {
            BackColor = FormManager.Instance.Configuration.ControlFocusBackgroundColor;
        }

        public void RemoveFocus()
        {
            BackColor = FormManager.Instance.Configuration.ControlBackgroundColor;
        }

        /// <summary>
        /// Deletes the object
        /// </summary>
        public IDesignerObject Delete()
        {
            // Removes the control from its pane and returns it to the caller. Cut does the same
            // thing.
            _parent.Remove(this);
            return this;
        }

        public IDesignerObject Cut()
        {
            return Delete();
        }
        #endregion

        #region Component Designer generated code

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label caption;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.caption = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // caption
            // 
            this.caption.AutoSize = true;
            this.caption.BackColor = System.Drawing.Color.Transparent;
            this.caption.Location = new System.Drawing.Point(3, 3);
            this.caption.Margin = new System.Windows.Forms.Padding(0);
            this.caption.Name = "caption";
            this.caption.Size = new System.Drawing.Size(35, 13);
            this.caption.TabIndex = 0;
            this.caption.Text = "label1";        
            this.caption.Click += new System.EventHandler(this.DocumentObject_Click);
            // 
            // DocumentObject
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.SystemColors.ControlLight;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.caption);
            this.Name = "DocumentObject";
            this.Padding = new System.Windows.Forms.Padding(3);
            this.Size = new System.Drawing.Size(41, 19);
            this.Click += new System.EventHandler(this.DocumentObject_Click);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
