using System;

using eDocument.Designer.Views;
using eDocument.Designer.Model;
using eDocument.Designer.Common;
using eDocument.Controls;

using System.Windows.Forms;

namespace eDocument.Designer.Controls
{
    /// <summary>
    /// This is a single-choice preview whose options lead to other paths. Deleting it also deletes
    /// those paths.
    /// </summary>
    public class PathNavigator : MultipleChoiceControl
    {
        private PathNavigatorControl CorePathNavigator
        {
            get
            {
                // This is read-only and throws unless CoreField is a PathNavigatorControl.
                return (PathNavigatorControl)CoreField;
            }
        }

        /// <summary>
        /// Constructor of a default PathNavigator object.
        /// </summary>
        public PathNavigator()
            : base()
        {
            // This runs after the base InitializeComponent, so label1 and panel2 already exist
            // here and are only renamed.
            InitializeComponent();
        }

        /// <summary>
        /// Constructor of a PathNavigator.
        /// </summary>
        /// <param name="coreField">The underlying CoreField object of the Path</param>
        public PathNavigator(eDocument.Controls.Field coreField)
            : base(coreField)
        {
            InitializeComponent();
        }



        /// <summary>
        /// Sets General properties for the PathNavigator object.
        /// </summary> 
        protected override void setPropertyGridObject()
        {
            PropertyGridObject = new PropertyGridObjects.PathNavigatorPropertyObject(CorePathNavigator, this);
        }

        /// <summary>
        /// Sets the corefield from to empty to a proper Corefield with default values.
        /// </summary>
        protected override void EnsureCoreField()
        {
        }



        private void InitializeComponent()
        {
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Name = "label1";
            // 
            // panel1
            // 
            this.panel1.Name = "panel1";
            // 
            // PathNavigator
            // 
            this.Name = "PathNavigator";
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }


        /// <summary>
        /// Updates the component with new values from the corefield.
        /// </summary>
        public override void UpdateControl()
        {
            // Layout is suspended until the matching ResumeLayout, so moving each child does not
            // trigger a layout pass.
            SuspendLayout();
            

            // AutoSize is set before label1's Width and Height are read below.
            label1.AutoSize = true;
            label1.Top = 0;
            label1.Left = 2;
            label1.Text = GetCaptionString();

            Left = CorePathNavigator.XPos;
            Top = CorePathNavigator.YPos;
            // This is a provisional width, replaced once the options have been measured.
            Width = label1.Width + 4;

            panel2.Top = label1.Height;
            panel2.Left = 0;

            int top = 0;

            // Old option controls are disposed before rebuilding, so repeated updates do not pile
            // up controls.
            Disposer.ClearAndDispose(panel2.Controls);

            // With no options, a placeholder entry is drawn so the list still has height.
            if (CorePathNavigator.Options.Count == 0)
            {
                AddOption("[Legg til valg]", ref top);
            }
            else
            {
                foreach (FieldOption op in CorePathNavigator.Options)
                {
                    AddOption(op.Caption, ref top);
                }
            }

            // top now holds the bottom of the last radio button.
            panel2.Height = top;
            Height = label1.Height + panel2.Height;
            if (label1.Width > panel2.Width) Width = label1.Width;
            else Width = panel2.Width;

            ResumeLayout();
        }

        /// <summary>
        /// Helper method for adding multiple choice option.
        /// </summary>
        /// <param name="text">The text of the new option.</param>
        /// <param name="top">The top of the new option.</param>
        private void AddOption(string text, ref int top)
        {
            // The radio button has empty text and a separate auto-sized label, so the radio stays
            // a fixed 15 px wide.
            System.Windows.Forms.RadioButton rb = new System.Windows.Forms.RadioButton();
            System.Windows.Forms.Label label = new System.Windows.Forms.Label();

            rb.Width = 15;
            label.AutoSize = true;
            rb.Enabled = false;
            label.Enabled = false;

            
            rb.Text = "";
            label.Text = text;

           
            rb.Top = top;
            rb.Left = 4;
            label.Top = top + 2;
            label.Left = rb.Left + rb.Width;

            // The next option starts directly under this radio button.
            top = rb.Top + rb.Height;

            rb.TextChanged += new EventHandler(btn_TextChanged);

            // Fits the widest option, which is 15 + 4 + label width + 4. panel2 is only ever
            // widened here.
            if (rb.Width + 4 + label.Width + 4 > panel2.Width) panel2.Width = rb.Width + 4 + label.Width + 4;
     

            panel2.Controls.Add(rb);
            panel2.Controls.Add(label);
        }

        private void btn_TextChanged(object sender, EventArgs e)
        {

        }


        /// <summary>
        /// Deletes the PathNavigator together with the paths its options lead to.
        /// </summary>	
        /// <returns>The IDesignerObject deleted.</returns>
        public override IDesignerObject Delete()
        {
            PathNavigatorControl pathNavigator = (PathNavigatorControl)CoreObject;

            
            foreach (PathNavigatorOption po in pathNavigator.Options)
            {
                // Options without a target path are skipped.
                if (po.GoToPath != null)
                {
                    // The cast throws if the found designer object is not a Path.
                    Views.Path p = (Views.Path)FormManager.Instance.FindDesignerObject(po.GoToPath);

                    // this may be called by someone else first
                    if (p != null)
                    {
                        p.Delete();
                    }
                }
            }

            // The base deletion runs only after the target paths have been removed.
            return base.Delete();
        }



    }
}
