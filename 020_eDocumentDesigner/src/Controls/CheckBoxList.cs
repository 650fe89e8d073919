/*
 * Draws a designer preview of a check box list: a caption label above panel2, which holds one
 * disabled check box and label per option of the core CheckBoxList. UpdateControl rebuilds the
 * preview from the core field each time. AddOption grows panel2 and moves the top/left cursors it
 * gets by reference, stacking options downward when Vertical is set and side by side otherwise.
 * The Property* overrides restyle the preview for hidden and disabled states.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using eDocument.Controls;
using eDocument.Designer.Model;
using eDocument.Designer.PropertyGridObjects;
using Font = System.Drawing.Font;

namespace eDocument.Designer.Controls
{
   public class CheckBoxList : MultipleChoiceControl
   {
	  private eDocument.Controls.CheckBoxList CoreCheckBoxList
	  {
		 get { return (eDocument.Controls.CheckBoxList)this.CoreField; }
		 set { this.CoreField = value; }
	  }
	  public CheckBoxList() { }

	  public CheckBoxList(eDocument.Controls.Field coreField) : base(coreField) { }

	  protected override void setPropertyGridObject()
	  {
		 PropertyGridObject = new CheckBoxListPropertyObject(CoreCheckBoxList, this);
	  }

	  protected override void EnsureCoreField()
	  {

	  }

	  public override void UpdateControl()
	  {
		 #region Update CheckBoxList
		 this.SuspendLayout();
		 // panel2 goes back to zero size because AddOption only ever enlarges it from its current
		 // size.
		 this.panel2.Height = 0;
		 this.panel2.Width = 0;
		 label1.Top = 0;
		 label1.Left = 0;
		 label1.Text = this.GetCaptionString();

		 // measure label
		 using (Graphics gr = this.CreateGraphics())
		 {
			// The caption label is as wide as its measured text plus 6 pixels of slack.
			label1.Width = (int)gr.MeasureString(label1.Text, label1.Font).Width + 6;
		 }

		 this.Left = this.CoreCheckBoxList.XPos;
		 this.Top = this.CoreCheckBoxList.YPos;
		 this.Width = this.label1.Width + 4;

		 int top = 0;
		 int left = 0;

		 this.panel2.Controls.ClearAndDispose();

		 if (this.CoreCheckBoxList.Options.Count == 0)
		 {
			// With no options, a placeholder option is drawn so that the list still has some
			// height in the designer.
			AddOption("[Legg til valg]", ref top, ref left);
		 }
		 else
		 {
			// add options
			foreach (FieldOption o in CoreCheckBoxList.Options)
			{
			   this.AddOption(o.Caption, ref top, ref left);
			}
		 }

		 if (this.CoreMultipleChoiceControl.Vertical)
		 {
			// In vertical mode the control is as wide as the wider of the caption and the option
			// panel; in both modes the panel sits directly below the caption.
			this.Height = this.label1.Height + this.panel2.Height;
			if (this.label1.Width > this.panel2.Width)
			   this.Width = this.label1.Width;
			else
			   this.Width = this.panel2.Width;

			this.panel2.Top = this.label1.Height + this.label1.Top;
			this.panel2.Left = 0;
		 }
		 else
		 {
			this.Height = this.label1.Height + this.panel2.Height;
			this.Width = this.panel2.Width;

			this.panel2.Top = this.label1.Height + this.label1.Top;	 // vertikal margin;
			this.panel2.Left = 0;
		 }

		 this.UpdateEnabledDisabledVisibleHiddenStatus();

		 this.ResumeLayout();
		 #endregion
	  }


	  private void AddOption(string text, ref int top, ref int left)
	  {
		 System.Windows.Forms.CheckBox cb = new System.Windows.Forms.CheckBox();
		 System.Windows.Forms.Label l = new System.Windows.Forms.Label();

		 //checkBox1
		 //
		 cb.Width = 15;
		 cb.Enabled = false;
		 l.Enabled = false;
		 l.AutoSize = true;
		 cb.Text = "";
		 l.Text = text;
		 if (this.CoreMultipleChoiceControl.Vertical)
		 {
			cb.Top = top;
			cb.Left = left + 4;
			cb.Height = 20;
			l.Top = top + 2;
			// left stays 0 in vertical mode, so each label starts at 4 + 15 = 19; each option adds
			// 20 to top, so three options make panel2 60 pixels high.
			l.Left = left + cb.Left + cb.Width;
			l.Height = 20;
			if ((cb.Width + l.Width + 10) > this.panel2.Width)
			   this.panel2.Width = cb.Width + l.Width + 10;
			top = top + l.Height;
			this.panel2.Height = top;
		 }
		 else
		 {
			cb.Left = left;
			// Horizontal options share one row with top forced to 0; a label whose preferred width
			// is 40 gets width 42, so the next option starts 15 + 42 + 4 = 61 pixels further
			// right.
			cb.Top = top = 0;
			l.Top = cb.Top + 2;
			l.Left = cb.Left + cb.Width;
			l.Width = l.PreferredWidth + 2;
			left = left + cb.Width + l.Width + 4;
			this.panel2.Width = left;
			this.panel2.Height = cb.Top + cb.Height;
		 }

		 this.panel2.Controls.Add(cb);
		 this.panel2.Controls.Add(l);
	  }

	  protected override void PropertyShow()
	  {
		 label1.Font = new Font(label1.Font, FontStyle.Regular);
	  }

	  protected override void PropertyHide()
	  {
		 // A hidden field's caption is shown struck out, and PropertyShow restores the regular
		 // style.
		 label1.Font = new Font(label1.Font, FontStyle.Strikeout);
	  }

	  protected override void PropertyDisable()
	  {
		 this.BackColor = Color.LightGray;
	  }

	  protected override void PropertyEnable()
	  {
		 this.BackColor = Color.Transparent;
	  }
   }
}
