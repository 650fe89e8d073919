/*
 * Draws a designer preview of a data grid core field inside panel1, using a header panel for
 * column captions, a main panel for rows and a footer panel for the add button. UpdateControl
 * rebuilds all three panels from the core field. For each displayed row it asks
 * DesignerControlFactory for a designer control per input column of the row template and lines the
 * columns up left to right. Rows beyond the configured visible limit are summarised in a text
 * label. The control height comes from MaxRows and the header and footer visibility, not from the
 * number of rows drawn.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using eDocument.Controls;
using eDocument.Designer.Model;
using eDocument.Designer.PropertyGridObjects;

namespace eDocument.Designer.Controls
{
   public class DataGrid : InputControl
   {

      #region FormFields.DataGrid

	  private System.Windows.Forms.Panel pnlFooter;
      private System.Windows.Forms.Panel pnlHeader;
      private System.Windows.Forms.Panel pnlMain;
      public eDocument.Controls.DataGrid CoreDataGrid
      {
         get { return (eDocument.Controls.DataGrid)this.CoreField; }
         set { this.CoreField = value; }
      }

      #endregion

      public DataGrid()
	  {
		 InitializeComponent();
	  }

      public DataGrid(eDocument.Controls.Field coreField)
         : base(coreField)
      {
         InitializeComponent();
      }


      private void InitializeComponent()
	  {
		 this.pnlFooter = new System.Windows.Forms.Panel();
		 this.pnlMain = new System.Windows.Forms.Panel();
		 this.pnlHeader = new System.Windows.Forms.Panel();
		 this.panel1.SuspendLayout();
		 this.SuspendLayout();
		 this.panel1.Controls.Add(this.pnlMain);
		 this.panel1.Controls.Add(this.pnlHeader);
		 this.panel1.Controls.Add(this.pnlFooter);
		 this.panel1.Name = "panel1";
		 this.pnlFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
		 this.pnlFooter.Enabled = false;
		 this.pnlFooter.Location = new System.Drawing.Point(0, 118);
		 this.pnlFooter.Name = "pnlFooter";
		 this.pnlFooter.Size = new System.Drawing.Size(552, 32);
		 this.pnlFooter.TabIndex = 0;
		 this.pnlMain.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		 this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
		 this.pnlMain.Enabled = false;
		 this.pnlMain.Location = new System.Drawing.Point(0, 32);
		 this.pnlMain.Name = "pnlMain";
		 this.pnlMain.Size = new System.Drawing.Size(552, 86);
		 this.pnlMain.TabIndex = 1;
		 this.pnlHeader.BackColor = System.Drawing.Color.Transparent;
		 this.pnlHeader.Dock = System.Windows.Forms.DockStyle.Top;
		 this.pnlHeader.Enabled = false;
		 this.pnlHeader.Location = new System.Drawing.Point(0, 0);
		 this.pnlHeader.Name = "pnlHeader";
		 this.pnlHeader.Size = new System.Drawing.Size(552, 32);
		 this.pnlHeader.TabIndex = 0;
		 this.Name = "DataGrid";
		 this.panel1.ResumeLayout(false);
		 this.ResumeLayout(false);

	  }

	  protected override void setPropertyGridObject()
      {
         PropertyGridObject = new DataGridPropertyObject(CoreDataGrid, this);
      }

      protected override void EnsureCoreField()
      {
      }

      public override void UpdateControl()
	  {
		 this.SuspendLayout();
		 this.pnlMain.Controls.ClearAndDispose();
		 this.pnlHeader.Controls.ClearAndDispose();
		 this.pnlFooter.Controls.ClearAndDispose();

		 this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;

		 this.Left = this.CoreDataGrid.XPos;
		 this.Top = this.CoreDataGrid.YPos;
		 // The grid always spans the configured section width less 5 pixels, whatever its columns
		 // need.
		 this.Width = FormManager.Instance.Configuration.SectionSize.Width - 5;

		 int totalHeight = 0;
		 int totalWidth = 0;

		 if (CoreDataGrid.HideHeaderRow)
		 {
			this.pnlHeader.Visible = false;
		 }
		 else
		 {
			this.pnlHeader.Visible = true;
			totalHeight += this.pnlHeader.Height;
		 }

		 // Each allowed row counts as 25 pixels; with MaxRows 4 and both header and footer shown,
		 // the height is 32 + 100 + 32 = 164.
		 totalHeight += CoreDataGrid.MaxRows * 25;

		 if (CoreDataGrid.HideFooterRow)
		 {
			this.pnlFooter.Visible = false;
		 }
		 else
		 {
			this.pnlFooter.Visible = true;
			totalHeight += this.pnlFooter.Height;
		 }

		 int top = 0;
		 int? rowsToShow = this.CoreDataGrid.InitialRows;

		 // if too many initial rows, cut off for display reasons
		 if (FormManager.Instance.Configuration.MaxVisibleRows.HasValue &&
			CoreDataGrid.InitialRows > FormManager.Instance.Configuration.MaxVisibleRows)
			rowsToShow = FormManager.Instance.Configuration.MaxVisibleRows.Value;

		 // With InitialRows 12 and MaxVisibleRows 5, five rows are drawn and after the last one a
		 // label reports the remaining 7 rows at top 125. If InitialRows is null, the lifted
		 // comparison is false and no rows are drawn.
		 for (int rowCounter = 0; rowCounter < rowsToShow; rowCounter++)
		 {
			if (CoreDataGrid.ShowRowNumber)
			{
			   System.Windows.Forms.Label RowNumberHeaderLabel = new System.Windows.Forms.Label();
			   RowNumberHeaderLabel.AutoSize = true;
			   RowNumberHeaderLabel.Left = totalWidth;
			   RowNumberHeaderLabel.Text = CoreDataGrid.RowNumberHeaderText;

			   System.Windows.Forms.Label RowNumberLabel = new System.Windows.Forms.Label();
			   RowNumberLabel.AutoSize = true;
			   RowNumberLabel.Left = totalWidth;
			   RowNumberLabel.Top = top + 3;
			   RowNumberLabel.Text = rowCounter.ToString() + ".";

			   if (RowNumberHeaderLabel.Width > RowNumberLabel.Width)
				  totalWidth += RowNumberHeaderLabel.Width + 5;
			   else
				  totalWidth += RowNumberLabel.Width + 5;

			   this.pnlHeader.Controls.Add(RowNumberHeaderLabel);
			   this.pnlMain.Controls.Add(RowNumberLabel);
			}

			foreach (RowColumn c in this.CoreDataGrid.RowTemplate.RowColumns)
			{
			   if (c.Field is InputField)
			   {
				  InputControl coreDataGridInputControl = (InputControl)DesignerControlFactory.Instance.GetDesignerControl(c.Field);

				  // The column header label carries the caption, so the cell control's own caption
				  // is switched off on its core field.
				  coreDataGridInputControl.coreInputField.ShowBuiltInCaption = false;

				  System.Windows.Forms.Label gridCoumnLabel = new System.Windows.Forms.Label();

				  gridCoumnLabel.AutoSize = true;
				  gridCoumnLabel.Text = coreDataGridInputControl.coreInputField.Caption;
				  gridCoumnLabel.Left = totalWidth;

				  // The cell's place in the grid is written to its core field's XPos and YPos.
				  coreDataGridInputControl.coreInputField.XPos = totalWidth;
				  coreDataGridInputControl.coreInputField.YPos = top;

				  pnlHeader.Controls.Add(gridCoumnLabel);
				  pnlMain.Controls.Add(coreDataGridInputControl);

				  // shift left
				  if (gridCoumnLabel.Width > coreDataGridInputControl.Width)
				  {
					 totalWidth += gridCoumnLabel.Width + 5;
				  }
				  else
				  {
					 totalWidth += coreDataGridInputControl.Width + 5;
				  }
			   }
			}

			top += 25;
			// totalWidth is reset so each row, and the overflow label, starts again at the left
			// edge.
			totalWidth = 0;

			int? remainingRows = this.CoreDataGrid.InitialRows - rowsToShow;

			if (rowCounter != rowsToShow - 1 || !(remainingRows > 0))
			   continue;

			System.Windows.Forms.Label moreRowsLabel = new System.Windows.Forms.Label();
			moreRowsLabel.Text = "... og " + remainingRows.ToString() + (remainingRows == 1 ? " rad" : " rader") + " til.";
			moreRowsLabel.Left = totalWidth;
			moreRowsLabel.Top = top;

			pnlMain.Controls.Add(moreRowsLabel);
		 }

		 // show add button
		 if (this.CoreDataGrid.EnableAdd)
		 {
			if (CoreDataGrid.ButtonType == ButtonTypes.LinkButton)
			{
			   System.Windows.Forms.LinkLabel addButton = new System.Windows.Forms.LinkLabel();
			   addButton.AutoSize = true;
			   addButton.Text = CoreDataGrid.AddRowCaption;

			   if (CoreDataGrid.AddButtonAlignment == eDocument.Controls.Alignment.Left) // left
			   {
				  addButton.Left = 0;
			   }
			   else if (CoreDataGrid.AddButtonAlignment == eDocument.Controls.Alignment.Center) // centre
			   {
				  // Centring uses the grid width; with a 600-pixel section the grid is 595 wide,
				  // and a 75-pixel button gets Left 297 - 37 = 260.
				  addButton.Left = (this.Width / 2) - (addButton.Width / 2);
			   }
			   else
			   {
				  addButton.Left = this.Width - addButton.Width;
			   }

			   pnlFooter.Controls.Add(addButton);
			}
			else
			{
			   System.Windows.Forms.Button addButton = new System.Windows.Forms.Button();
			   addButton.Text = CoreDataGrid.AddRowCaption;

			   if (CoreDataGrid.AddButtonAlignment == eDocument.Controls.Alignment.Left) // left
			   {
				  addButton.Left = 0;
			   }
			   else if (CoreDataGrid.AddButtonAlignment == eDocument.Controls.Alignment.Center) // centre
			   {
				  addButton.Left = (this.Width / 2) - (addButton.Width / 2);
			   }
			   else
			   {
				  addButton.Left = this.Width - addButton.Width;
			   }

			   pnlFooter.Controls.Add(addButton);
			}
		 }

		 this.Height = totalHeight;
		 this.ResumeLayout();
	  }
   }
}
