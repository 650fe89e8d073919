/*
 * Modal form for building a calculation as an ordered list of core objects: field-backed numbers,
 * constants, the four arithmetic operators and parentheses. The constructor takes a snapshot of
 * the incoming list. FillTrees fills the field and operator pickers, and UpdateTreeControl mirrors
 * the list in treeCalculationUnits. Each button edits coreObjects and then rebuilds that tree, so
 * node index and list index stay equal. OK runs a loose alternation check before closing; any
 * other close puts the snapshot into Collection, which is what the caller reads.
 */
namespace eDocument.Designer.Views.Editors
{
    using System;
    using System.Windows.Forms;
    using System.Collections;
    using eDocument.Controls.Calculation;
    using eDocument.Controls;
    using eDocument.DOM;
    using Crownwood.DotNetMagic.Controls;
    using eDocument.Core;
    using eDocument.Designer.Controls;
    using eDocument.Designer.Model;

	/// <summary>
	/// Summary description for CalculationEditor.
	/// </summary>
	public class CalculationEditor : System.Windows.Forms.Form
	{
        /// <summary>
        /// The list being edited, the same instance the constructor receives; every add, delete and
        /// move changes it in place.
        /// </summary>
        private System.Collections.ArrayList coreObjects; 
        /// <summary>
        /// Shallow copy of the incoming items, taken before any edit and handed back through
        /// Collection when the form closes without OK.
        /// </summary>
        private ArrayList coreObjectsTmp;
		private System.Windows.Forms.Panel panel1;
		private Crownwood.DotNetMagic.Controls.TreeControl treeFields;
		private Crownwood.DotNetMagic.Controls.Command.ButtonCommand btnCancel;
		private Crownwood.DotNetMagic.Controls.ToolControl toolControl1;
		private Crownwood.DotNetMagic.Controls.Command.ButtonCommand btnOk;
		private Crownwood.DotNetMagic.Controls.TreeControl treeCalculationUnits;
		private System.Windows.Forms.Button btnAddcoreObjects;
		private Crownwood.DotNetMagic.Controls.TreeControl treeOperator;
		private System.Windows.Forms.Button btnAddOperator;
		private System.Windows.Forms.Button btnDelete;
		private System.Windows.Forms.Button btnNed;
		private System.Windows.Forms.Button btnOpp;
        private Button btnAddConstant;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtConstantValue;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

        /// <summary>
        /// Read by the caller after the dialog closes; it then holds either the edited list or the
        /// snapshot.
        /// </summary>
        public ArrayList Collection
        {
            get
            {
                return this.coreObjects; ;
            }
            set
            {
                this.coreObjects = value;
            }
        }

		public CalculationEditor(ArrayList coreObjects)
		{
            InitializeComponent ();
                        
            this.coreObjects = coreObjects;

            // Copied item by item so later edits to coreObjects leave the snapshot's order and
            // contents as they were when the form opened.
            this.coreObjectsTmp = new ArrayList();
            foreach(IeDocumentCoreObject coreObject in this.coreObjects)
            {
                this.coreObjectsTmp.Add(coreObject);
            }
			
			// The pickers are filled once, while the calculation tree is rebuilt here and again
			// after every edit.
			this.FillTrees();
			this.UpdateTreeControl();			
		}      
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
				
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnAddConstant = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.txtConstantValue = new System.Windows.Forms.TextBox();
            this.btnAddOperator = new System.Windows.Forms.Button();
            this.treeOperator = new Crownwood.DotNetMagic.Controls.TreeControl();
            this.btnOpp = new System.Windows.Forms.Button();
            this.btnNed = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnAddcoreObjects = new System.Windows.Forms.Button();
            this.treeCalculationUnits = new Crownwood.DotNetMagic.Controls.TreeControl();
            this.treeFields = new Crownwood.DotNetMagic.Controls.TreeControl();
            this.btnCancel = new Crownwood.DotNetMagic.Controls.Command.ButtonCommand();
            this.toolControl1 = new Crownwood.DotNetMagic.Controls.ToolControl();
            this.btnOk = new Crownwood.DotNetMagic.Controls.Command.ButtonCommand();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.toolControl1)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnAddConstant);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.txtConstantValue);
            this.panel1.Controls.Add(this.btnAddOperator);
            this.panel1.Controls.Add(this.treeOperator);
            this.panel1.Controls.Add(this.btnOpp);
            this.panel1.Controls.Add(this.btnNed);
            this.panel1.Controls.Add(this.btnDelete);
            this.panel1.Controls.Add(this.btnAddcoreObjects);
            this.panel1.Controls.Add(this.treeCalculationUnits);
            this.panel1.Controls.Add(this.treeFields);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 22);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(680, 472);
            this.panel1.TabIndex = 3;
            // 
            // btnAddOperator
            // 
            this.btnAddOperator.Location = new System.Drawing.Point(288, 316);
            this.btnAddOperator.Name = "btnAddOperator";
            this.btnAddOperator.Size = new System.Drawing.Size(24, 120);
            this.btnAddOperator.TabIndex = 8;
            this.btnAddOperator.Text = ">";
            this.btnAddOperator.Click += new System.EventHandler(this.btnAddOperator_Click);
            // 
            // treeOperator
            // 
            this.treeOperator.AutoEdit = false;
            this.treeOperator.FocusNode = null;
            this.treeOperator.GroupFont = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.treeOperator.HotBackColor = System.Drawing.Color.Empty;
            this.treeOperator.HotForeColor = System.Drawing.Color.Empty;
            this.treeOperator.LabelEdit = false;
            this.treeOperator.Location = new System.Drawing.Point(0, 315);
            this.treeOperator.Name = "treeOperator";
            this.treeOperator.SelectedNode = null;
            this.treeOperator.SelectedNoFocusBackColor = System.Drawing.SystemColors.Control;
            this.treeOperator.SelectMode = Crownwood.DotNetMagic.Controls.SelectMode.SingleSelected;
            this.treeOperator.Size = new System.Drawing.Size(280, 120);
            this.treeOperator.TabIndex = 7;
            this.treeOperator.Text = "treeControl3";
            // 
            // btnOpp
            // 
            this.btnOpp.Location = new System.Drawing.Point(608, 72);
            this.btnOpp.Name = "btnOpp";
            this.btnOpp.Size = new System.Drawing.Size(64, 23);
            this.btnOpp.TabIndex = 6;
            this.btnOpp.Text = "Opp";
            this.btnOpp.Click += new System.EventHandler(this.btnOpp_Click);
            // 
            // btnNed
            // 
            this.btnNed.Location = new System.Drawing.Point(608, 112);
            this.btnNed.Name = "btnNed";
            this.btnNed.Size = new System.Drawing.Size(64, 23);
            this.btnNed.TabIndex = 5;
            this.btnNed.Text = "Ned";
            this.btnNed.Click += new System.EventHandler(this.btnNed_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(608, 8);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(64, 23);
            this.btnDelete.TabIndex = 4;
            this.btnDelete.Text = "Slett";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnAddcoreObjects
            // 
            this.btnAddcoreObjects.Location = new System.Drawing.Point(288, 0);
            this.btnAddcoreObjects.Name = "btnAddcoreObjects";
            this.btnAddcoreObjects.Size = new System.Drawing.Size(24, 304);
            this.btnAddcoreObjects.TabIndex = 3;
            this.btnAddcoreObjects.Text = ">";
            this.btnAddcoreObjects.Click += new System.EventHandler(this.btnAddcoreObjects_Click);
            // 
            // treeCalculationUnits
            // 
            this.treeCalculationUnits.AutoEdit = false;
            this.treeCalculationUnits.FocusNode = null;
            this.treeCalculationUnits.GroupFont = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.treeCalculationUnits.HotBackColor = System.Drawing.Color.Empty;
            this.treeCalculationUnits.HotForeColor = System.Drawing.Color.Empty;
            this.treeCalculationUnits.LabelEdit = false;
            this.treeCalculationUnits.Location = new System.Drawing.Point(320, 0);
            this.treeCalculationUnits.Name = "treeCalculationUnits";
            this.treeCalculationUnits.SelectedNode = null;
            this.treeCalculationUnits.SelectedNoFocusBackColor = System.Drawing.SystemColors.Control;
            this.treeCalculationUnits.Size = new System.Drawing.Size(280, 469);
            this.treeCalculationUnits.TabIndex = 2;
            this.treeCalculationUnits.Text = "treeControl2";
            // 
            // treeFields
            // 
            this.treeFields.AutoEdit = false;
            this.treeFields.FocusNode = null;
            this.treeFields.GroupFont = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.treeFields.HotBackColor = System.Drawing.Color.Empty;
            this.treeFields.HotForeColor = System.Drawing.Color.Empty;
            this.treeFields.LabelEdit = false;
            this.treeFields.Location = new System.Drawing.Point(0, 0);
            this.treeFields.Name = "treeFields";
            this.treeFields.SelectedNode = null;
            this.treeFields.SelectedNoFocusBackColor = System.Drawing.SystemColors.Control;
            this.treeFields.SelectMode = Crownwood.DotNetMagic.Controls.SelectMode.SingleSelected;
            this.treeFields.Size = new System.Drawing.Size(280, 304);
            this.treeFields.TabIndex = 1;
            this.treeFields.Text = "treeControl1";
            // 
            // btnCancel
            // 
            this.btnCancel.Tag = null;
            this.btnCancel.Text = "Avbryt";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // toolControl1
            // 
            this.toolControl1.Commands.AddRange(new Crownwood.DotNetMagic.Controls.Command.CommandBase[] {
            this.btnOk,
            this.btnCancel});
            this.toolControl1.Location = new System.Drawing.Point(0, 0);
            this.toolControl1.Name = "toolControl1";
            this.toolControl1.Size = new System.Drawing.Size(680, 22);
            this.toolControl1.TabIndex = 2;
            // 
            // btnOk
            // 
            this.btnOk.Tag = null;
            this.btnOk.Text = "OK";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // txtConstantValue
            // 
            this.txtConstantValue.Location = new System.Drawing.Point(84, 446);
            this.txtConstantValue.Name = "txtConstantValue";
            this.txtConstantValue.Size = new System.Drawing.Size(196, 20);
            this.txtConstantValue.TabIndex = 9;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 449);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(75, 13);
            this.label1.TabIndex = 10;
            this.label1.Text = "Konstant verdi";
            // 
            // btnAddConstant
            // 
            this.btnAddConstant.Location = new System.Drawing.Point(287, 445);
            this.btnAddConstant.Name = "btnAddConstant";
            this.btnAddConstant.Size = new System.Drawing.Size(25, 23);
            this.btnAddConstant.TabIndex = 11;
            this.btnAddConstant.Text = ">";
            this.btnAddConstant.UseVisualStyleBackColor = true;
            this.btnAddConstant.Click += new System.EventHandler(this.btnAddConstant_Click);
            // 
            // CalculationEditor
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(680, 494);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.toolControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "CalculationEditor";
            this.Text = "Calculation";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.toolControl1)).EndInit();
            this.ResumeLayout(false);

        }

		private void btnAddcoreObjects_Click(object sender, System.EventArgs e)
		{
			if(treeFields.SelectedNode!=null)
			{
				// treeFields only holds nodes for eligible input fields built in FillTrees, which
				// the IInput cast relies on; the field is wrapped in a Number before joining the
				// list.
				DesignerNode n=(DesignerNode)treeFields.SelectedNode;
				coreObjects.Add(new Number((IInput)n.CoreObject));
				this.UpdateTreeControl();
			}
		}

		private void btnAddOperator_Click(object sender, System.EventArgs e)
		{
			if(treeOperator.SelectedNode!=null)
			{
				// The operator instance held by the picker node is added itself, so picking '+'
				// twice puts the same object in the list twice.
				coreObjects.Add(((DesignerNode)treeOperator.SelectedNode).CoreObject);
				this.UpdateTreeControl();
			}
		}

		private void btnDelete_Click(object sender, System.EventArgs e)
		{
			// Node index equals list index because UpdateTreeControl adds one node per item in
			// list order; the tree is rebuilt even when nothing is selected.
			if(treeCalculationUnits.SelectedNode!=null)
				coreObjects.RemoveAt(treeCalculationUnits.SelectedNode.Index);
			this.UpdateTreeControl();
		}

		private void btnOpp_Click(object sender, System.EventArgs e)
		{
			if(treeCalculationUnits.SelectedNode==null)
				return;

			int index=treeCalculationUnits.SelectedNode.Index;
            // The first item cannot move up. Example: selecting index 2 of four removes that item
            // and reinserts it at 1; SelectedNode.Index still reads 2 during the insert because
            // the tree is only rebuilt afterwards.
            if (index != 0)
            {
                object o = coreObjects[treeCalculationUnits.SelectedNode.Index];
                coreObjects.RemoveAt(index);
                coreObjects.Insert(treeCalculationUnits.SelectedNode.Index - 1, o);
                this.UpdateTreeControl();
                // Rebuilding clears the nodes and the selection, so the moved item is reselected
                // at its new index to allow repeated clicks.
                treeCalculationUnits.SelectedNode = treeCalculationUnits.Nodes[index - 1];
            }
		}

		private void btnNed_Click(object sender, System.EventArgs e)
		{
			if(treeCalculationUnits.SelectedNode==null)
				return;

			int index=treeCalculationUnits.SelectedNode.Index;
			// The last item cannot move down; otherwise this mirrors the up move, e.g. index 1 of
			// four goes to 2 and stays selected.
			if(index!=(treeCalculationUnits.Nodes.Count-1))
			{
				object o=coreObjects[treeCalculationUnits.SelectedNode.Index];
				coreObjects.RemoveAt(index);
				coreObjects.Insert(treeCalculationUnits.SelectedNode.Index+1, o);
				this.UpdateTreeControl();
				treeCalculationUnits.SelectedNode=treeCalculationUnits.Nodes[index+1];
			}
		}

        private void FillTrees()
        {
            FieldCollection fields = null;

            // The focused object decides the field scope: the designer panel around the selected
            // control, or else every field on and after the current section.
            eDocument.Designer.Controls.Control currentDesignerControl = FormManager.Instance.FocusedObject as eDocument.Designer.Controls.Control;

            if (currentDesignerControl != null && currentDesignerControl.ParentDesignerPanel != null)
            {
                eDocument.Designer.Controls.Panel p = currentDesignerControl.ParentDesignerPanel;

                fields = new FieldCollection();

                foreach (eDocument.Controls.Field f in p.CorePanel.GetFields())
                {
                    fields.Add(f);

                    // The loop also goes one level into nested panels, adding their fields beside
                    // the panel itself.
                    if (f is eDocument.Controls.Panel)
                    {
                        eDocument.Controls.Panel p2 = f as eDocument.Controls.Panel;
                        foreach (eDocument.Controls.Field f2 in p2.GetFields())
                        {
                            fields.Add(f2);
                        }
                    }
                }
            }
            else
            {
                fields = new FieldCollection(eDocument.Designer.Model.FormManager.Instance.CoreDocument.GetFieldsOnAndAfterSection(eDocument.Designer.Model.FormManager.Instance.CurrentSection, false));
            }
 

            foreach(eDocument.Controls.Field field in fields)
            {
                // Only these five field types are offered as calculation inputs; other field types
                // get no node.
                if(field is eDocument.Controls.NumberBox || field is eDocument.Controls.HiddenBox || field is eDocument.Controls.DataLabel 
                    || field is eDocument.Controls.DateBox || field is eDocument.Controls.DropDownList)
                {
                    eDocument.Controls.IInput input = (eDocument.Controls.IInput)field;
                    DesignerNode n=new DesignerNode(field,"["+input.Parent.Name+"]"+input.Name+" ["+field.GetType().ToString()+"] ");
                    this.treeFields.Nodes.Add(n);
                }
                else if(field is eDocument.Controls.DataGrid)
                {
                    eDocument.Controls.DataGrid dataGrid=(eDocument.Controls.DataGrid)field;
                    // A grid is not itself listed; its row template's eligible columns are,
                    // labelled with the grid name and column caption.
                    if (dataGrid.RowTemplate.HasColumns)
                    {
                        foreach (eDocument.Controls.RowColumn dataColumn in dataGrid.RowTemplate.RowColumns)
                        {
                            if (dataColumn.Field is eDocument.Controls.NumberBox || dataColumn.Field is eDocument.Controls.HiddenBox || dataColumn.Field is eDocument.Controls.DataLabel 
                                || dataColumn.Field is eDocument.Controls.DateBox || dataColumn.Field is eDocument.Controls.DropDownList)
                            {
                                DesignerNode n2=new DesignerNode(dataColumn.Field,"["+dataGrid.Parent.Name+"]"+dataGrid.Name+" : "+dataColumn.Field.Caption+" ["+dataColumn.Field.GetType().ToString()+"] ");
                                this.treeFields.Nodes.Add(n2);
                            }
                        }
                    }
                }
            }

            // Each operator node owns one instance created here, which is reused every time that
            // node is added.
            DesignerNode addition=new DesignerNode(new AdditionOperator (),"+");
            DesignerNode subtraction=new DesignerNode(new SubtractionOperator (),"-");
            DesignerNode multiplication=new DesignerNode(new MultiplicationOperator (),"*");
            DesignerNode division=new DesignerNode(new DivisionOperator (),"/");
            DesignerNode leftP=new DesignerNode(new LeftSideParanthesis (),"(");
            DesignerNode rightP=new DesignerNode(new RightSideParanthesis (),")");
            this.treeOperator.Nodes.Add (addition);
            this.treeOperator.Nodes.Add (subtraction);
            this.treeOperator.Nodes.Add (multiplication);
            this.treeOperator.Nodes.Add (division);
            this.treeOperator.Nodes.Add (leftP);
            this.treeOperator.Nodes.Add (rightP);
        }

		private void UpdateTreeControl()
		{
			this.treeCalculationUnits.Nodes.Clear();
			foreach(IeDocumentCoreObject coreObject in coreObjects)
			{
				// Caption is the default label; the branches below override it for numbers,
				// constants and operators.
				DesignerNode n=new DesignerNode(coreObject, coreObject.Caption);
				
				if(coreObject is Number)
				{
					Number number=(Number)coreObject;
					eDocument.Controls.Field f=number.SourceField;
					// A Number is labelled by its source field as '[parent] caption [type] ', not
					// by the Number's own caption.
					n.Text="["+f.Parent.Name+"] "+f.Caption+" ["+f.GetType().ToString()+"] ";
				}
				else if (n.CoreObject is Constant<int>)
				{
					n.Text = ((Constant<int>)n.CoreObject).Value.ToString();
				}
				else if (n.CoreObject is Constant<double>)
				{
					n.Text = ((Constant<double>)n.CoreObject).Value.ToString();					
				}
				else if(n.CoreObject is AdditionOperator)
					n.Text="+";
				else if(n.CoreObject is SubtractionOperator)
					n.Text="-";
				else if(n.CoreObject is DivisionOperator)
					n.Text="/";
				else if(n.CoreObject is MultiplicationOperator)
					n.Text="*";
                else if(n.CoreObject is LeftSideParanthesis)
					n.Text="(";
                else if (n.CoreObject is RightSideParanthesis)
					n.Text=")";
				
				this.treeCalculationUnits.Nodes.Add(n);
			}
		}

        private void btnOk_Click(object sender, EventArgs e)
        {
            //validate collection

            if (this.ValidateCalculationUnits() == DialogResult.OK)
            {
                // Setting DialogResult before Close makes OnFormClosing see OK and keep the edited
                // list in Collection.
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // Any close other than OK hands back the snapshot, including the window close box.
            if (this.DialogResult != DialogResult.OK)
                this.Collection = this.coreObjectsTmp;
            base.OnFormClosing(e);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            // OnFormClosing would make the same swap, since DialogResult is already Cancel here.
            this.Collection = this.coreObjectsTmp;
            this.Close();
        }

        /// <summary>
        /// Light weight validation of the calculationunits. Gives the user a warning if the validation fails.
        /// </summary>
        /// <returns></returns>
        private DialogResult ValidateCalculationUnits()
        {
            bool isOk = true;
            DialogResult result = DialogResult.OK;
            
            // i counts only non-parenthesis items, so parentheses never shift the expected
            // position.
            int i=0;
            foreach (IeDocumentCoreObject coreObject in this.coreObjects)
            {
                if (coreObject is LeftSideParanthesis || coreObject is RightSideParanthesis) continue;

                bool isData = (coreObject is Number || coreObject is Constant<int> || coreObject is Constant<double>);

              
                // Data must sit at even positions and operators at odd ones. Example: Number, (,
                // +, Constant passes as 0 data, 1 operator, 2 data; Number followed directly by
                // Constant fails at i=1.
                if (i % 2 == 0 && !isData)
                {
                    isOk = false;
                    break;
                }
                else if (i % 2 == 1 & isData)
                {
                    isOk = false;
                    break;
                }

                i++;
            }

            
            if (!isOk)
            {
                // OK accepts the calculation anyway; Cancel is returned so btnOk_Click leaves the
                // form open for changes.
                result = MessageBox.Show("Kalkuleringen validerer kanskje ikke. Sjekk at operatorene kommer i riktig rekkelfølge '+' , '-' , '/' , '*' , '(' , ')'\r\n\r\nTrykk avbryt om du ønsker og forandre på kalkulasjonen.", "Sjekk kalkulering", MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxIcon.Warning);
            }
            
            return result;
        }

        private void btnAddConstant_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(this.txtConstantValue.Text)) return;

            int intVal;
            // Integers are tried first, so '5' becomes Constant<int>. '5.5', or a value past int
            // range such as 3000000000, falls through to double, parsed with the current culture.
            bool success = int.TryParse(this.txtConstantValue.Text, out intVal);
            
            if (success)
            {
                Constant<int> c = new Constant<int>(intVal);
                this.coreObjects.Add(c);
                this.UpdateTreeControl();
                return;
            }

            double doubleVal;
            success = double.TryParse(this.txtConstantValue.Text, out doubleVal);
            
            if (success)
            {
                Constant<double> c = new Constant<double>(doubleVal);
                this.coreObjects.Add(c);
                this.UpdateTreeControl();
                return;
            }
            
            // Reached only when neither parse succeeds; nothing is added to the list.
            MessageBox.Show(string.Format("Ikke gyldig tallverdi. Du må angi et gyldig heltall eller desimaltall. {0}", this.txtConstantValue.Text), "Ugyldig tallverdi");
        }
    }
}
