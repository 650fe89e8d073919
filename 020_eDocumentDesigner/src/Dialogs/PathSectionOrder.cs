/*
 * Reorders the sections of the document's selected path. The list starts with the path's sections
 * in their current order, and Up and Down move the selected one. OK writes the new order back into
 * the core path. The document is untouched until OK; Cancel just closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using eDocument.Designer.Model;
using Section = eDocument.DOM.Section;

namespace eDocument.Designer.Dialogs
{
    /// <summary>
    /// Changes the order of the pages of the selected path.
    /// </summary>
    public class PathSectionOrder : Form
    {
        private readonly ListBox sections;

        public PathSectionOrder()
        {
            Text = "Endre siderekkefølge";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(380, 360);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = MaximizeBox = false;

            sections = new ListBox { Location = new Point(10, 10), Size = new Size(270, 300), DisplayMember = "Caption" };
            foreach (Section section in FormManager.Instance.Document.SelectedPath.CorePath.Sections)
                sections.Items.Add(section);

            var up = new Button { Text = "Opp", Location = new Point(290, 10) };
            up.Click += (sender, e) => Move(-1);
            var down = new Button { Text = "Ned", Location = new Point(290, 40) };
            down.Click += (sender, e) => Move(1);
            var ok = new Button { Text = "OK", Location = new Point(210, 322) };
            ok.Click += (sender, e) => Apply();
            var cancel = new Button { Text = "Avbryt", Location = new Point(295, 322), DialogResult = DialogResult.Cancel };
            Controls.AddRange(new System.Windows.Forms.Control[] { sections, up, down, ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
        }

        private void Move(int step)
        {
            // Example: with three items and the second selected, step -1 gives target 0 and the
            // item moves to the top. With the first selected, the target is -1 and nothing moves.
            // No selection (index -1) is ignored too.
            int index = sections.SelectedIndex;
            int target = index + step;
            if (index < 0 || target < 0 || target >= sections.Items.Count)
                return;
            object item = sections.Items[index];
            sections.Items.RemoveAt(index);
            sections.Items.Insert(target, item);
            // The moved section stays selected, so repeated clicks keep moving the same one.
            sections.SelectedIndex = target;
        }

        private void Apply()
        {
            var corePath = FormManager.Instance.Document.SelectedPath.CorePath;
            // Overwrites by index, so the core list keeps its length and only its order changes.
            // The list box holds the very section objects read from the path.
            for (int i = 0; i < sections.Items.Count; i++)
                corePath.Sections[i] = (Section)sections.Items[i];
            // The path view is refreshed before the structure change is announced.
            FormManager.Instance.Document.SelectedPath.UpdatePath();
            FormManager.Instance.OnDocumentStructureModified(EventArgs.Empty);
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
