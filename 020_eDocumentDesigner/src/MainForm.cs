/*
 * Builds the main window in code and links each menu command to a FormManager call made through
 * Run, which shows any exception in a message box. Commands made with DocItem are tagged with the
 * form, so EnableDocumentCommands switches exactly those on when a document is created or opened
 * and off when it is closed. The constructor registers the window and its document view with
 * FormManager before subscribing to its events. FormClosing asks FormManager to close an open
 * document first and stops the exit when that returns false.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using eDocument.Designer.Common;
using eDocument.Designer.Dialogs;
using eDocument.Designer.Model;
using eDocument.Designer.Views;
using Exception = System.Exception;

namespace eDocument.Designer
{
    /// <summary>
    /// The designer's main window: the tool box and document map on the left, the open form in the
    /// middle and the property grid on the right, with the menus whose commands the form manager
    /// carries out. It follows the form manager's events to enable the commands that need an open
    /// document and to show the current language.
    /// </summary>
    public class MainForm : Form
    {
        private MenuStrip menu;
        private StatusStrip statusStrip;
        private ToolStripStatusLabel statusLabel;
        private ToolStripStatusLabel cultureLabel;
        private ToolBox toolBox;
        private DocumentMap documentMap;
        private Views.PropertyGrid propertyGrid;
        private Document document;
        private ToolStripMenuItem cutItem, copyItem, pasteItem, deleteItem, selectAllItem;
        private ToolStripMenuItem switchLanguageItem, defaultLanguageItem;
        private ToolStripItem[] documentCommands;

        public MainForm()
        {
            // MainForm is set before InitializeComponent, but Document only after it, because the
            // document view exists only once InitializeComponent has built it.
            FormManager.Instance.MainForm = this;
            InitializeComponent();
            FormManager.Instance.Document = document;

            FormManager.Instance.DocumentCreated += DocumentShown;
            FormManager.Instance.DocumentOpened += DocumentShown;
            FormManager.Instance.DocumentClosed += DocumentClosed;
            FormManager.Instance.DocumentSaved += (sender, e) => statusLabel.Text = "Lagret " + FormManager.Instance.DocumentFileName;
            FormManager.Instance.CultureSwitched += (sender, e) => ShowCulture();
            FormManager.Instance.DisableMenuShortcuts += (sender, e) => SetEditShortcuts(false);
            FormManager.Instance.EnableMenuShortcuts += (sender, e) => SetEditShortcuts(true);

            // The window starts with an empty file name and every document command off, since no
            // document is open yet.
            FormManager.Instance.DocumentFileName = "";
            EnableDocumentCommands(false);
        }

        /// <summary>
        /// Nests three SplitContainers. One puts the tool box over the document map, one places the
        /// document beside the property grid with the grid's panel fixed, and one joins both with
        /// the left panel fixed. Splitter positions are set on Load, when real sizes are known; a
        /// right container 1000 wide gives the document 680 and the grid 320, and the document
        /// never gets less than 100. Each language menu holds a placeholder item that FillCultures
        /// replaces when the submenu opens.
        /// </summary>
        private void InitializeComponent()
        {
            SuspendLayout();
            Text = Constants.APPLICATION_NAME;
            Size = new Size(1280, 860);
            StartPosition = FormStartPosition.CenterScreen;

            toolBox = new ToolBox { Dock = DockStyle.Fill };
            documentMap = new DocumentMap { Dock = DockStyle.Fill };
            document = new Document { Dock = DockStyle.Fill };
            propertyGrid = new Views.PropertyGrid { Dock = DockStyle.Fill };

            var left = new SplitContainer { Dock = DockStyle.Fill, Orientation = Orientation.Horizontal };
            left.Panel1.Controls.Add(toolBox);
            left.Panel2.Controls.Add(documentMap);

            var right = new SplitContainer { Dock = DockStyle.Fill, FixedPanel = FixedPanel.Panel2 };
            right.Panel1.Controls.Add(document);
            right.Panel2.Controls.Add(propertyGrid);

            var main = new SplitContainer { Dock = DockStyle.Fill, FixedPanel = FixedPanel.Panel1 };
            main.Panel1.Controls.Add(left);
            main.Panel2.Controls.Add(right);

            menu = new MenuStrip();
            menu.Items.Add(Menu("&Fil",
                Item("&Ny", Keys.Control | Keys.N, () => FormManager.Instance.NewDocument()),
                Item("&Åpne...", Keys.Control | Keys.O, () => FormManager.Instance.OpenDocument()),
                DocItem("&Lagre", Keys.Control | Keys.S, () => FormManager.Instance.SaveDocument()),
                DocItem("Lagre &som...", Keys.None, () => FormManager.Instance.SaveDocumentAs()),
                DocItem("Lu&kk", Keys.None, () => FormManager.Instance.CloseDocument()),
                new ToolStripSeparator(),
                DocItem("Sett inn side fra fil...", Keys.None, () => FormManager.Instance.InsertSectionFromFile()),
                DocItem("Lagre side som...", Keys.None, () => FormManager.Instance.SaveSectionAs()),
                new ToolStripSeparator(),
                Item("&Avslutt", Keys.Alt | Keys.F4, () => FormManager.Instance.CloseDesigner())));

            cutItem = DocItem("Klipp &ut", Keys.Control | Keys.X, () => FormManager.Instance.CutObjects());
            copyItem = DocItem("&Kopier", Keys.Control | Keys.C, () => FormManager.Instance.CopyObjects());
            pasteItem = DocItem("&Lim inn", Keys.Control | Keys.V, () => FormManager.Instance.PasteObjects());
            deleteItem = DocItem("&Slett", Keys.Delete, () => FormManager.Instance.DeleteFocusedObjects(true));
            selectAllItem = DocItem("&Merk alt", Keys.Control | Keys.A, () => FormManager.Instance.FocusAll());
            menu.Items.Add(Menu("&Rediger", cutItem, copyItem, pasteItem, deleteItem, new ToolStripSeparator(), selectAllItem));

            menu.Items.Add(Menu("Sett &inn",
                DocItem("Ny &side", Keys.Control | Keys.Shift | Keys.N, () => FormManager.Instance.Document.SelectedPath.AddSection()),
                DocItem("Ny side&gruppe", Keys.None, () => FormManager.Instance.Document.SelectedPath.AddSectionGroup()),
                DocItem("Side på &posisjon...", Keys.None, () => FormManager.Instance.InsertSectionAtPosition()),
                DocItem("Endre side&rekkefølge...", Keys.None, () => FormManager.Instance.ShowChangePathSectionOrder())));

            switchLanguageItem = DocItem("&Bytt språk", Keys.None, null);
            switchLanguageItem.DropDownItems.Add(new ToolStripMenuItem("-"));
            switchLanguageItem.DropDownOpening += (sender, e) => FillCultures(switchLanguageItem,
                culture => { FormManager.Instance.SwitchToExistingLanguage(culture); });
            defaultLanguageItem = DocItem("&Standardspråk", Keys.None, null);
            defaultLanguageItem.DropDownItems.Add(new ToolStripMenuItem("-"));
            defaultLanguageItem.DropDownOpening += (sender, e) => FillCultures(defaultLanguageItem,
                culture => FormManager.Instance.ChangeDefaultCulture(culture));
            menu.Items.Add(Menu("S&pråk",
                DocItem("&Nytt språk...", Keys.None, () => FormManager.Instance.ShowNewLanguageDialog()),
                switchLanguageItem,
                defaultLanguageItem));

            menu.Items.Add(Menu("&Verktøy",
                DocItem("&XSD-validering", Keys.F6, () => FormManager.Instance.XSDValidate()),
                DocItem("&Fjern alle betingelser", Keys.None, () => FormManager.Instance.RemoveCondtions()),
                new ToolStripSeparator(),
                Item("&Innstillinger...", Keys.None, () => FormManager.Instance.ShowOptionDialog())));

            menu.Items.Add(Menu("P&ubliser",
                DocItem("&Publiser...", Keys.None, Publish)));

            menu.Items.Add(Menu("&Hjelp",
                Item("&Om " + Constants.APPLICATION_NAME, Keys.None, () => FormManager.Instance.ShowAboutBox())));

            statusStrip = new StatusStrip();
            statusLabel = new ToolStripStatusLabel { Spring = true, TextAlign = ContentAlignment.MiddleLeft };
            cultureLabel = new ToolStripStatusLabel();
            statusStrip.Items.Add(statusLabel);
            statusStrip.Items.Add(cultureLabel);

            Controls.Add(main);
            Controls.Add(statusStrip);
            Controls.Add(menu);
            MainMenuStrip = menu;

            Load += (sender, e) =>
            {
                main.SplitterDistance = 260;
                left.SplitterDistance = left.Height / 2;
                right.SplitterDistance = Math.Max(right.Width - 320, 100);
            };
            FormClosing += MainForm_FormClosing;
            ResumeLayout(true);
        }

        private static ToolStripMenuItem Menu(string text, params ToolStripItem[] items)
        {
            var menuItem = new ToolStripMenuItem(text);
            menuItem.DropDownItems.AddRange(items);
            return menuItem;
        }

        private ToolStripMenuItem Item(string text, Keys keys, Action action)
        {
            var item = new ToolStripMenuItem(text);
            item.ShortcutKeys = keys;
            // For Delete, the menu shows "Del" as its shortcut text.
            if (keys == Keys.Delete)
                item.ShortcutKeyDisplayString = "Del";
            // A null action leaves the item with no click handler, as with the two language menus
            // whose submenus do the work.
            if (action != null)
                item.Click += (sender, e) => Run(action);
            return item;
        }

        /// <summary>A command that needs an open document.</summary>
        private ToolStripMenuItem DocItem(string text, Keys keys, Action action)
        {
            var item = Item(text, keys, action);
            // The Tag marks the item for EnableDocumentCommands, which looks only at the items
            // placed directly in a top-level menu.
            item.Tag = this;
            return item;
        }

        private void Run(Action action)
        {
            try
            {
                action();
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, Constants.APPLICATION_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void FillCultures(ToolStripMenuItem parent, Action<CultureInfoWrapper> choose)
        {
            // The list is rebuilt each time the submenu opens, so it shows the cultures as they
            // are now and checks the current UI culture.
            parent.DropDownItems.Clear();
            foreach (var culture in FormManager.Instance.GetExistingCultures())
            {
                // A separate variable for each item lets each click handler pass its own culture.
                var chosen = culture;
                var item = new ToolStripMenuItem(culture.ToString());
                item.Checked = culture.Equals(FormManager.Instance.CurrentUiCulture);
                item.Click += (sender, e) => Run(() => choose(chosen));
                parent.DropDownItems.Add(item);
            }
            // With no cultures, a disabled hint takes the place of an empty submenu.
            if (parent.DropDownItems.Count == 0)
                parent.DropDownItems.Add(new ToolStripMenuItem("(lagre dokumentet og opprett et språk først)") { Enabled = false });
        }

        /// <summary>Signs in to a server, then publishes the form for the chosen customer.</summary>
        private void Publish()
        {
            using (var login = new ServerLoginDialog())
            {
                // Publishing goes on only when the login closes with OK and a customer is
                // selected.
                if (login.ShowDialog(this) == DialogResult.OK && login.Customer != null)
                    FormManager.Instance.ShowPublishDialog(login.Customer);
            }
        }

        private void EnableDocumentCommands(bool enabled)
        {
            // The cast assumes every top-level item is a ToolStripMenuItem, which holds for the
            // menus built in InitializeComponent.
            foreach (ToolStripMenuItem top in menu.Items)
                foreach (ToolStripItem item in top.DropDownItems)
                    if (item.Tag == this)
                        item.Enabled = enabled;
        }

        /// <summary>Takes the edit shortcuts off while a text is edited in the property grid, so they reach it.</summary>
        private void SetEditShortcuts(bool on)
        {
            cutItem.ShortcutKeys = on ? Keys.Control | Keys.X : Keys.None;
            copyItem.ShortcutKeys = on ? Keys.Control | Keys.C : Keys.None;
            pasteItem.ShortcutKeys = on ? Keys.Control | Keys.V : Keys.None;
            deleteItem.ShortcutKeys = on ? Keys.Delete : Keys.None;
            selectAllItem.ShortcutKeys = on ? Keys.Control | Keys.A : Keys.None;
        }

        private void ShowCulture()
        {
            // With no open document the label is empty.
            cultureLabel.Text = FormManager.Instance.CoreDocument == null ? "" : "Språk: " + FormManager.Instance.CurrentUiCulture;
        }

        private void DocumentShown(object sender, EventArgs e)
        {
            EnableDocumentCommands(true);
            statusLabel.Text = FormManager.Instance.DocumentFileName;
            ShowCulture();
        }

        private void DocumentClosed(object sender, EventArgs e)
        {
            EnableDocumentCommands(false);
            statusLabel.Text = "";
            ShowCulture();
        }

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The exit is cancelled only when a document is open and CloseDocument returns false;
            // with no document the window closes at once.
            if (FormManager.Instance.CoreDocument != null && !FormManager.Instance.CloseDocument())
                e.Cancel = true;
        }
    }
}
