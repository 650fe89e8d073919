/*
 * Builds a fixed white window that shows the application name and the running assembly's version;
 * the aboutBox flag decides between a topmost startup splash and an about box that closes on a
 * click or OK.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using eDocument.Designer.Common;

namespace eDocument.Designer.Dialogs
{
    /// <summary>
    /// The designer's name and version: shown while the designer starts, and as the about box, which
    /// closes on a click.
    /// </summary>
    public class SplashScreen : Form
    {
        public SplashScreen(bool aboutBox)
        {
            FormBorderStyle = FormBorderStyle.FixedSingle;
            ControlBox = false;
            // The splash screen appears in the taskbar while the designer starts; the about box
            // does not.
            ShowInTaskbar = !aboutBox;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(420, 180);
            BackColor = Color.White;
            Text = Constants.APPLICATION_NAME;

            var title = new System.Windows.Forms.Label
            {
                Text = Constants.APPLICATION_NAME,
                Font = new Font(FontFamily.GenericSansSerif, 20, FontStyle.Bold),
                AutoSize = true,
                Location = new Point(20, 30)
            };
            var version = new System.Windows.Forms.Label
            {
                Text = "Versjon " + Assembly.GetExecutingAssembly().GetName().Version,
                AutoSize = true,
                Location = new Point(24, 80)
            };
            Controls.Add(title);
            Controls.Add(version);

            if (aboutBox)
            {
                var ok = new Button { Text = "OK", Location = new Point(320, 140), DialogResult = DialogResult.OK };
                // Close is called as well as setting DialogResult, so the box also closes when it
                // is shown without ShowDialog.
                ok.Click += (sender, e) => Close();
                Controls.Add(ok);
                AcceptButton = ok;
                Click += (sender, e) => Close();
                // The labels take their own clicks instead of passing them to the form, so each
                // label needs its own handler.
                title.Click += (sender, e) => Close();
                version.Click += (sender, e) => Close();
            }
            else
            {
                // The splash stays above other windows and has no button or click handler, so the
                // code that shows it must close it.
                TopMost = true;
            }
        }
    }
}
