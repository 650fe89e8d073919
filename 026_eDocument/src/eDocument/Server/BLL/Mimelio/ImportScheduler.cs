/*
 * Starts the Mimelio import once a day from an hourly timer. On each tick it compares the current
 * local hour with the configured PerformImportHour and, when they match, runs a new ImportManager
 * marked as scheduled.
 */
#region Using Directives

using System;
using System.ComponentModel;
using System.Timers;
using eDocument.Server.Mimelio.Common;
using Timer = System.Timers.Timer;

#endregion

namespace eDocument.Server.BLL.Mimelio
{
  public class ImportScheduler : Component
  {
    /// <remarks>
    /// Required designer variable.
    /// </remarks>
    private readonly Container components = null;
    private Timer timer;

    public ImportScheduler(IContainer container)
    {
      container.Add(this);
      InitializeComponent();
    }

    public ImportScheduler()
    {
      // InitializeComponent already enables the timer; this constructor also calls Start on a
      // separate thread, while the container constructor relies on Enabled alone.
      InitializeComponent();
      System.Threading.ThreadStart start = new System.Threading.ThreadStart(Start);
      System.Threading.Thread worker = new System.Threading.Thread(start);
      worker.Start();
    }

    private void Start()
    {
      timer.Start();
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        if (components != null)
        {
          components.Dispose();
        }
      }
      base.Dispose(disposing);
    }

    #region Component Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.timer = new System.Timers.Timer();
      ((System.ComponentModel.ISupportInitialize)(this.timer)).BeginInit();
      this.timer.Enabled = true;
      this.timer.Interval = 3600000;
      this.timer.Elapsed += new System.Timers.ElapsedEventHandler(this.timer_Elapsed);
      ((System.ComponentModel.ISupportInitialize)(this.timer)).EndInit();

    }

    #endregion

    /// <summary>
    /// With an interval of 3,600,000 ms (one hour), normally one tick falls in the matching hour,
    /// so the import runs about once a day; the handler runs on a timer thread, not on the caller's
    /// thread.
    /// </summary>
    private void timer_Elapsed(object sender, ElapsedEventArgs e)
    {
      if (DateTime.Now.Hour == ConfigurationSettings.Instance.PerformImportHour)
      {
        var manager = new ImportManager();
        manager.Import(true);
      }
    }
  }
}
