/*
 * Measures wall-clock time from construction until Dispose and passes the elapsed span to the
 * callback, so it can wrap a using block.
 */
using System;

#nullable enable
namespace eDocument.Api.Core
{
  public class PerformanceTimer : IDisposable
  {
    private readonly Action<TimeSpan> _action;
    private readonly DateTime _start;

    public PerformanceTimer(Action<TimeSpan> action)
    {
      this._start = DateTime.Now;
      this._action = action != null ? action : throw new ArgumentNullException(nameof (action));
    }

    public void Dispose()
    {
      this._action(DateTime.Now - this._start);
    }
  }
}
