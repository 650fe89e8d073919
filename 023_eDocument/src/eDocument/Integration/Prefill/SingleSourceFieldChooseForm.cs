using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Crownwood.DotNetMagic.Controls;
using Crownwood.DotNetMagic.Controls.Command;
using eDocument.Controls;

namespace eDocument.Integration.Prefill
{
    /// <summary>
    /// Lists the input fields on the page of a prefill integration and the pages before it (panel
    /// fields after their panel) and lets the user pick one. FocusedField is the field picked with OK;
    /// it stays the field given at the start when the dialog is cancelled.
    /// </summary>
    public sealed class SingleSourceFieldChooseForm : Form
    {
        private readonly TreeControl tree;
        private Field focusedField;

        public SingleSourceFieldChooseForm(Field value, Field coreField)
        {
            focusedField = value;
            Text = "Velg felt";
            ClientSize = new Size(420, 400);
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;

            var toolControl = new ToolControl();
            var ok = new ButtonCommand { Text = "OK" };
            var cancel = new ButtonCommand { Text = "Avbryt" };
            ok.Click += (sender, e) => Choose();
            cancel.Click += (sender, e) => Close();
            toolControl.Commands.AddRange(new CommandBase[] { ok, cancel });

            tree = new TreeControl { Dock = DockStyle.Fill, LabelEdit = false, SelectMode = SelectMode.Single };
            tree.DoubleClick += (sender, e) => Choose();
            Controls.Add(tree);
            Controls.Add(toolControl);

            foreach (var input in Candidates(coreField))
            {
                var node = new DesignerNode(input, string.Format("{0}.{1} ({2})", input.Parent != null ? input.Parent.Name : "", ((IInput)input).Name, input.GetType().Name));
                tree.Nodes.Add(node);
                if (input == value)
                    node.Select();
            }
        }

        public Field FocusedField
        {
            get { return focusedField; }
        }

        /// <summary>The input fields before and on the field's page, with the fields of panels.</summary>
        private static IEnumerable<Field> Candidates(Field coreField)
        {
            var form = coreField != null && coreField.Parent != null && coreField.Parent.Parent != null
                ? coreField.Parent.Parent.ParentEDocument
                : FormManager.CurrentForm;
            if (form == null)
                return Enumerable.Empty<Field>();
            IEnumerable<Field> fields = coreField != null && coreField.Parent != null
                ? form.GetFieldsBeforeAndOnSection(coreField.Parent)
                : form.GetAllSections().Cast<DOM.Section>().SelectMany(s => s.GetFields());
            var result = new List<Field>();
            foreach (var field in fields)
            {
                result.Add(field);
                var panel = field as eDocument.Controls.Panel;
                if (panel != null)
                    result.AddRange(panel.GetFields());
            }
            return result.Where(f => f is IInput && f != coreField).Distinct();
        }

        private void Choose()
        {
            var node = tree.SelectedNode as DesignerNode;
            if (node == null)
                return;
            focusedField = node.CoreObject as Field;
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
