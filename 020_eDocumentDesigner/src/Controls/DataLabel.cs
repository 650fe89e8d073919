/*
 * Draws a designer preview of a data label field as its caption in square brackets inside a panel.
 * UpdateControl sizes the control to the text with a 2-pixel side margin and a 4-pixel top margin,
 * then sets the height from the number of text lines.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using eDocument.Controls;
using eDocument.Designer.PropertyGridObjects;

namespace eDocument.Designer.Controls
{
   public class DataLabel : Label 
   {
      private eDocument.Controls.DataLabel CoreDataLabel
      {
         get { return (eDocument.Controls.DataLabel)this.CoreField; }
         set { this.CoreField = value; }
      }

      public DataLabel()
      {
      }

      public DataLabel(eDocument.Controls.Field coreField)
         : base(coreField)
      {
      }

      private void InitializeComponent()
      {
         this.SuspendLayout();
         // 
         // panel1
         // 
         this.panel1.Name = "panel1";
         // 
         // DataLabel
         // 
         this.Name = "DataLabel";
         this.ResumeLayout(false);
      }

      protected override void setPropertyGridObject()
      {
         PropertyGridObject = new DataLabelPropertyObject(CoreDataLabel, this);
      }


      protected override void EnsureCoreField()
      {
         base.EnsureCoreField();
      }

      // show the form model as a control in the designer

      public override void UpdateControl()
      {
		 this.Label1.Top = 4;
		 this.Label1.Left = 2;
		 // AutoSize is on only long enough to measure the bracketed text, then off so that the
		 // label can take the control's full width.
		 this.Label1.AutoSize = true;

		 this.Label1.Text = "[" + this.CoreDataLabel.Caption + "]";
		 this.Width = Label1.Width + (this.Label1.Left * 2);
		 this.Height = Label1.Height + (this.Label1.Top * 2);
		 this.Top = this.CoreLabel.YPos;
		 this.Left = this.CoreLabel.XPos;

		 this.Label1.AutoSize = false;
		 this.Label1.Width = this.Width;

         var newLabelText = Label1.Text.Split('\n');

		 // Height allows 14 pixels per newline-separated line plus top and bottom margins; a
		 // two-line caption gives 4 * 2 + 2 * 14 = 36.
		 Label1.Height = this.Height =  this.panel1.Height = Label1.Top * 2 + (newLabelText.Length * 14); 
      }
   }
}
