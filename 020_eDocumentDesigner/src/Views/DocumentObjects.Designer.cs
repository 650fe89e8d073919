using System.ComponentModel;
using System.Windows.Forms;
using eDocument.DOM;
using eDocument.Core;
using eDocument.Designer.Common;
using eDocument.Designer.Controls;
using eDocument.Designer.Model;
using System;

namespace eDocument.Designer.Views
{
    public class DocumentObjects : UserControl
    {
        private FlowLayoutPanel flowLayoutPanel1;
        private bool _isMinimized = true;
        
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public DocumentObjects()
        {
            InitializeComponent();

            FormManager.Instance.DocumentOpened += InstanceOnDocumentOpened;
            FormManager.Instance.DocumentCreated += InstanceOnDocumentCreated;
            FormManager.Instance.DocumentClosed += InstanceOnDocumentClosed;
        }

        private void InstanceOnDocumentClosed(object sender, EventArgs eventArgs)
        {
            Disposer.ClearAndDispose(flowLayoutPanel1.Controls);
            Minimize();
        }

        public void Minimize()
        {
            var splitter = (SplitContainer)Parent.Parent;
            var vSplitter = splitter.Parent;

            try
            {
                splitter.SplitterDistance = vSplitter.Height;
                _isMinimized = true;
            }
            catch
            {
            }
        }

        public void Restore()
        {
            var splitter = (SplitContainer)Parent.Parent;
            var vSplitter = splitter.Parent;

            try
            {
                splitter.SplitterDistance = vSplitter.Height - 50;
                _isMinimized = false;
            }
            catch
            {
            }
        }

        private void InstanceOnDocumentCreated(object sender, EventArgs eventArgs)
        {
            Disposer.ClearAndDispose(flowLayoutPanel1.Controls);
            Minimize();
        }

        private void InstanceOnDocumentOpened(object sender, EventArgs eventArgs)
        {
            InstanceOnDocumentClosed(sender, eventArgs);
            if (FormManager.Instance.CoreDocument.MetaGenerators != null && FormManager.Instance.CoreDocument.MetaGenerators.Count > 0)
            {
                foreach (MetaGenerator meta in FormManager.Instance.CoreDocument.MetaGenerators)
                {
                    DocumentObject f;
                    flowLayoutPanel1.Controls.Add(f = new DocumentObject(meta, this));
                    meta.ParentForm = FormManager.Instance.CoreDocument;
                }
                Restore();
            }
            else
            {
                Minimize();
            }
        }

        private void DocumentObjects_DragEnter(object sender, DragEventArgs e)
        {
            if (FormManager.Instance.CoreDocument == null)
                return;

            var data = e.Data.GetData(typeof(DesignerNode)) as DesignerNode;
            if (data == null)
                return;

            if (data.CoreType == typeof(DOM.Section) || (typeof(MetaGenerator)).IsAssignableFrom(data.CoreType))
            {
                e.Effect = DragDropEffects.Copy;
            }
        }

        private void DocumentObjects_DragDrop(object sender, DragEventArgs e)
        {
            var data = e.Data.GetData(typeof(DesignerNode)) as DesignerNode;

            AddObject(data);
        }

        public void AddObject(DesignerNode controlType)
        {
            if (typeof(MetaGenerator).IsAssignableFrom(controlType.CoreType))
            {
                var meta = Activator.CreateInstance(controlType.CoreType) as MetaGenerator;

                if (meta == null)
                {
                    MessageBox.Show(String.Format("Kunne ikke instansiere typen: {0}", controlType.CoreType.FullName));
                    return;
                }

                meta.ParentForm = FormManager.Instance.CoreDocument;
                meta.Caption = controlType.Text;
                FormManager.Instance.CoreDocument.MetaGenerators.Add(meta);
                var f = new DocumentObject(meta, this);
                flowLayoutPanel1.Controls.Add(f);
                FormManager.Instance.SetFocusedObject(f);
                if (FormManager.Instance.CoreDocument.MetaGenerators.Count == 1 && _isMinimized)
                {
                    Restore();
                }
            }
        }

        internal void Remove(DocumentObject obj)
        {
            var meta = obj.CoreObject as MetaGenerator;
            if (meta != null)
            {
                FormManager.Instance.CoreDocument.MetaGenerators.Remove(meta);
                meta.ParentForm = null;
            }
            flowLayoutPanel1.Controls.Remove(obj);
            if (flowLayoutPanel1.Controls.Count == 0) Minimize();
        }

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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.SuspendLayout();
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(736, 286);
            this.flowLayoutPanel1.TabIndex = 0;
            // 
            // DocumentObjects
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.flowLayoutPanel1);
            this.Name = "DocumentObjects";
            this.Size = new System.Drawing.Size(736, 286);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.DocumentObjects_DragDrop);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.DocumentObjects_DragEnter);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
