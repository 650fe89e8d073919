/*
 * Shows a dialog that connects to a server with the typed address, user name and password, then
 * lists that server's customers to choose from. Connect builds an eDocumentServer and calls its
 * Connect. Only on success does it store the server as FormManager's current server and fill the
 * customer list. The customer list and OK stay disabled until a connection gives at least one
 * customer. Enter presses Connect before that and OK after it, and the caller reads Customer once
 * the dialog closes with OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using eDocument.Designer.Model;
using eDocument.Designer.Service;

namespace eDocument.Designer.Dialogs
{
    /// <summary>
    /// Signs in to a server to publish to and chooses the customer to publish for. The server stays
    /// the form manager's current server, so the next publishing starts with it filled in.
    /// </summary>
    public class ServerLoginDialog : Form
    {
        private readonly System.Windows.Forms.TextBox url;
        private readonly System.Windows.Forms.TextBox username;
        private readonly System.Windows.Forms.TextBox password;
        private readonly ComboBox customers;
        private readonly Button ok;

        public ServerLoginDialog()
        {
            Text = "Koble til server";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(460, 190);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = MaximizeBox = false;
            ShowInTaskbar = false;

            var server = FormManager.Instance.CurrentServer;
            // The address and user name are filled in from the current server when there is one;
            // the password never is, so it must be typed each time.
            url = new System.Windows.Forms.TextBox { Location = new Point(120, 10), Width = 330, Text = server != null ? server.Url : "" };
            username = new System.Windows.Forms.TextBox { Location = new Point(120, 40), Width = 200, Text = server != null ? server.Username : "" };
            password = new System.Windows.Forms.TextBox { Location = new Point(120, 70), Width = 200, UseSystemPasswordChar = true };
            var connect = new Button { Text = "Koble til", Location = new Point(330, 68), Width = 120 };
            connect.Click += (sender, e) => Connect();
            // This list stays disabled until Connect has filled it with at least one customer.
            customers = new ComboBox { Location = new Point(120, 110), Width = 330, DropDownStyle = ComboBoxStyle.DropDownList, Enabled = false };
            // OK is disabled at first, so the dialog can only close with OK after a connection
            // that returned customers.
            ok = new Button { Text = "OK", Location = new Point(290, 152), Enabled = false, DialogResult = DialogResult.OK };
            var cancel = new Button { Text = "Avbryt", Location = new Point(375, 152), DialogResult = DialogResult.Cancel };

            Controls.Add(new System.Windows.Forms.Label { Text = "Tjenesteadresse", Location = new Point(10, 13), AutoSize = true });
            Controls.Add(new System.Windows.Forms.Label { Text = "Brukernavn", Location = new Point(10, 43), AutoSize = true });
            Controls.Add(new System.Windows.Forms.Label { Text = "Passord", Location = new Point(10, 73), AutoSize = true });
            Controls.Add(new System.Windows.Forms.Label { Text = "Kunde", Location = new Point(10, 113), AutoSize = true });
            Controls.AddRange(new System.Windows.Forms.Control[] { url, username, password, connect, customers, ok, cancel });
            // Enter connects at first; Connect moves AcceptButton to OK once it succeeds.
            AcceptButton = connect;
            CancelButton = cancel;
        }

        /// <summary>The customer chosen to publish for.</summary>
        public Customer Customer
        {
            // Gives null when nothing is selected; MainForm.Publish checks for that before going
            // on.
            get { return customers.SelectedItem as Customer; }
        }

        private void Connect()
        {
            // The address and user name are trimmed, but the password is used exactly as typed.
            var server = new eDocumentServer(url.Text.Trim(), username.Text.Trim(), password.Text);
            try
            {
                // The wait cursor is set inside the try, so the finally block restores it whether
                // or not Connect throws.
                Cursor = Cursors.WaitCursor;
                server.Connect();
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, "Kunne ikke koble til serveren: " + ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                // After a failure, the current server, the customer list and the button states
                // stay as they were.
                return;
            }
            finally
            {
                Cursor = Cursors.Default;
            }
            // This is reached only after a successful connect, so a failed attempt never replaces
            // the current server.
            FormManager.Instance.CurrentServer = server;
            // The list is cleared first, so connecting again, for example to another server, does
            // not mix the customers of both.
            customers.Items.Clear();
            customers.Items.AddRange(server.Customers);
            // With zero customers the connection still counts, but the list and OK stay disabled.
            customers.Enabled = ok.Enabled = customers.Items.Count > 0;
            if (customers.Items.Count > 0)
                customers.SelectedIndex = 0;
            // From now on Enter accepts the chosen customer instead of connecting again.
            AcceptButton = ok;
        }
    }
}
