using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using eDocument.Designer;
using eDocument.Designer.Model;
using eDocument.Tests.SqlServer;
using Xunit;

namespace eDocument.Tests.Designer
{
    /// <summary>
    /// Runs the designer's main window on a thread of its own, on an X display of its own (Xvfb)
    /// when none is set, so the tests run headless. A modal window that a job opens (a message box)
    /// is closed and its text kept, so a test fails on it instead of hanging. The window runs in the culture that README's
    /// start command gives the program under Mono (its <c>LC_ALL=ll_CC…</c>), whatever the machine's own LANG.
    /// </summary>
    public sealed class DesignerFixture : IDisposable
    {
        private readonly Process xvfb;
        private readonly Thread ui;
        private readonly List<string> closedWindows = new List<string>();
        private readonly CultureInfo culture;

        public DesignerFixture()
        {
            if (string.IsNullOrEmpty(Environment.GetEnvironmentVariable("DISPLAY")))
            {
                int display = 50 + Process.GetCurrentProcess().Id % 200;
                xvfb = Process.Start(new ProcessStartInfo("Xvfb", ":" + display + " -screen 0 1280x1024x24 -nolisten tcp") { UseShellExecute = false });
                for (int i = 0; i < 100 && !File.Exists("/tmp/.X11-unix/X" + display); i++)
                    Thread.Sleep(100);
                Environment.SetEnvironmentVariable("DISPLAY", ":" + display);
            }
            Folder = Path.Combine(Path.GetTempPath(), "designer-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Folder);

            var start = File.ReadLines(Path.Combine(StandIn.Root, "README.md")).First(line => line.Contains("eDocument.Designer.exe"));
            culture = new CultureInfo(Regex.Match(start, @"LC_ALL=([A-Za-z_]*)").Groups[1].Value.Replace('_', '-'));

            var ready = new ManualResetEventSlim();
            Exception failure = null;
            ui = new Thread(() =>
            {
                try
                {
                    Thread.CurrentThread.CurrentCulture = Thread.CurrentThread.CurrentUICulture = culture;
                    MainForm = new MainForm();
                    var closer = new System.Windows.Forms.Timer { Interval = 250 };
                    closer.Tick += (sender, e) => CloseModalWindows();
                    MainForm.Load += (sender, e) => { closer.Start(); ready.Set(); };
                    Application.Run(MainForm);
                }
                catch (Exception e)
                {
                    failure = e;
                    ready.Set();
                }
            });
            ui.SetApartmentState(ApartmentState.STA);
            ui.IsBackground = true;
            ui.Start();
            if (!ready.Wait(TimeSpan.FromSeconds(120)) || failure != null)
                throw new InvalidOperationException("The designer did not start.", failure);
        }

        public MainForm MainForm { get; private set; }

        /// <summary>While false, modal windows stay open for the test to read and close.</summary>
        public bool CloseModals { get; set; } = true;

        /// <summary>A folder for the files a test saves.</summary>
        public string Folder { get; private set; }

        /// <summary>The windows closed since the last call (title and texts), emptied by the call.</summary>
        public string TakeClosedWindows()
        {
            lock (closedWindows)
            {
                var text = string.Join("\n", closedWindows);
                closedWindows.Clear();
                return text;
            }
        }

        public void Ui(Action action)
        {
            Ui<object>(() => { action(); return null; });
        }

        /// <summary>Runs the function on the window's thread, in its culture (Invoke brings the caller's along).</summary>
        public T Ui<T>(Func<T> function)
        {
            return (T)MainForm.Invoke((Func<T>)(() =>
            {
                Thread.CurrentThread.CurrentCulture = Thread.CurrentThread.CurrentUICulture = culture;
                return function();
            }));
        }

        /// <summary>Starts a new form in the designer, leaving the one before unsaved.</summary>
        public void NewDocument()
        {
            Ui(() =>
            {
                FormManager.Instance.CoreDocument = null;
                FormManager.Instance.DocumentFileName = "";
                FormManager.Instance.NewDocument();
            });
        }

        private void CloseModalWindows()
        {
            if (!CloseModals)
                return;
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                if (form == MainForm || !form.Modal)
                    continue;
                lock (closedWindows)
                    closedWindows.Add(form.Text + ": " + string.Join(" ", form.Controls.Cast<Control>().Select(c => c.Text)));
                form.Close();
            }
        }

        public void Dispose()
        {
            try
            {
                Ui(() =>
                {
                    FormManager.Instance.CoreDocument = null;
                    MainForm.Close();
                });
                ui.Join(TimeSpan.FromSeconds(10));
            }
            finally
            {
                if (xvfb != null && !xvfb.HasExited)
                    xvfb.Kill();
                Directory.Delete(Folder, true);
            }
        }
    }

    [CollectionDefinition("Designer")]
    public class DesignerCollection : ICollectionFixture<DesignerFixture>
    {
    }
}
