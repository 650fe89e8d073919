/*
 * Manages the property layers kept in the core document's DictionaryPropertyLayerStorage. The list
 * shows every layer sorted by name and is rebuilt after each change. Selecting a layer shows it in
 * the property grid and copies its name into the text box, which is also the input for Add and
 * Rename. Each successful change records its kind and the names involved in public properties,
 * which the caller reads after the dialog closes.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using eDocument.Core.PropertyLayer;
using eDocument.Designer.Model;

namespace eDocument.Designer.Dialogs
{
    /// <summary>
    /// Adds, renames and deletes the property layers of the form (sets of property values that apply
    /// for a given user), and edits the user field of a layer. The last change is reported to the
    /// caller so it can select the layer.
    /// </summary>
    public class PropertyLayerDialog : Form
    {
        /// <summary>
        /// The kind of the last successful change; None means nothing was added, renamed or deleted
        /// while the dialog was open.
        /// </summary>
        public enum Action
        {
            None,
            Add,
            Edit,
            Delete
        }

        private readonly ListBox layers;
        private readonly System.Windows.Forms.TextBox layerName;
        private readonly System.Windows.Forms.PropertyGrid layerProperties;

        public PropertyLayerDialog()
        {
            Text = "Egenskapslag";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(520, 360);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = MaximizeBox = false;
            LastAction = Action.None;

            layers = new ListBox { Location = new Point(10, 10), Size = new Size(200, 280) };
            layers.SelectedIndexChanged += (sender, e) =>
            {
                var layer = layers.SelectedItem as DictionaryPropertyLayerStorage.PropertyLayer;
                // A null selection clears the grid but leaves the typed name as it was.
                layerProperties.SelectedObject = layer;
                if (layer != null)
                    layerName.Text = layer.Name;
            };
            layerName = new System.Windows.Forms.TextBox { Location = new Point(10, 298), Width = 200 };
            layerProperties = new System.Windows.Forms.PropertyGrid { Location = new Point(220, 10), Size = new Size(290, 280), ToolbarVisible = false };

            var add = new Button { Text = "Legg til", Location = new Point(10, 326) };
            add.Click += (sender, e) => AddLayer();
            var rename = new Button { Text = "Gi nytt navn", Location = new Point(90, 326), Width = 90 };
            rename.Click += (sender, e) => RenameLayer();
            var delete = new Button { Text = "Slett", Location = new Point(186, 326) };
            delete.Click += (sender, e) => DeleteLayer();
            var close = new Button { Text = "Lukk", Location = new Point(435, 326), DialogResult = DialogResult.OK };
            Controls.AddRange(new System.Windows.Forms.Control[] { layers, layerName, layerProperties, add, rename, delete, close });
            CancelButton = close;
            FillLayers();
        }

        /// <summary>
        /// Holds only the last successful change. A refused or declined action leaves it as it was.
        /// </summary>
        public Action LastAction { get; private set; }

        /// <summary>
        /// OldLayerName and NewLayerName are set only by a rename, and AddedLayer only by an add.
        /// Values from an earlier change stay set after a later change of another kind, so callers
        /// should choose by LastAction.
        /// </summary>
        public string OldLayerName { get; private set; }

        public string NewLayerName { get; private set; }

        public string AddedLayer { get; private set; }

        /// <summary>
        /// Read on every use, so it follows FormManager's current core document.
        /// </summary>
        private static DictionaryPropertyLayerStorage Storage
        {
            get { return FormManager.Instance.CoreDocument.PropertyLayerStorage; }
        }

        private void FillLayers()
        {
            layers.Items.Clear();
            var all = Storage.GetPropertyLayers();
            // A storage that returns no layer list leaves the list box empty.
            if (all != null)
                foreach (var layer in all.OrderBy(l => l.Name))
                    layers.Items.Add(layer);
        }

        private void AddLayer()
        {
            string name = layerName.Text.Trim();
            // The name is trimmed, so "  A " is added as "A". Blank names and names already in use
            // are ignored without a message.
            if (name.Length == 0 || Storage.ContainsPropertyLayer(name))
                return;
            Storage.AddPropertyLayer(new DictionaryPropertyLayerStorage.PropertyLayer(name));
            LastAction = Action.Add;
            AddedLayer = name;
            FillLayers();
        }

        private void RenameLayer()
        {
            var layer = layers.SelectedItem as DictionaryPropertyLayerStorage.PropertyLayer;
            string name = layerName.Text.Trim();
            // A rename needs a selection and a non-blank new name that is not in use. Renaming a
            // layer to its own name is therefore refused too, since that name already exists.
            if (layer == null || name.Length == 0 || Storage.ContainsPropertyLayer(name))
                return;
            OldLayerName = layer.Name;
            Storage.RenamePropertyLayer(layer.Name, name);
            NewLayerName = name;
            LastAction = Action.Edit;
            FillLayers();
        }

        private void DeleteLayer()
        {
            var layer = layers.SelectedItem as DictionaryPropertyLayerStorage.PropertyLayer;
            if (layer == null)
                return;
            // An empty layer is deleted at once. A layer that has values needs a Yes in the
            // confirmation first.
            if (!Storage.IsEmptyPropertyLayer(layer.Name)
                && MessageBox.Show("Laget har verdier. Vil du slette det likevel?", "Slett lag", MessageBoxButtons.YesNo) != DialogResult.Yes)
                return;
            Storage.DeletePropertyLayer(layer.Name);
            LastAction = Action.Delete;
            FillLayers();
        }
    }
}
