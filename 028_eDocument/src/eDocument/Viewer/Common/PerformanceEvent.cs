using System;
using System.Text;
using Common.Logging;

namespace eDocument.Viewer.Common
{
    /// <summary>
    /// Microscopic class responsible for controlling performance
    /// logging operations. See PerformanceCodes for detailed information
    /// about performance code semantics.
    /// </summary>
    internal sealed class PerformanceEvent
    {
        private const string _prefix = "[PE";
        private const string _postfix = "]";
        private const string _componentID = "25";

        private DateTime _startedOn;

        public PerformanceEvent()
        {
            // The start time is fixed at construction, so one instance times one operation from
            // its creation.
            _startedOn = DateTime.Now;
        }

        /// <summary>
        /// Log performance. The logged timestamp will match
        /// time since this performance event object was created.
        /// </summary>
        public void Log(string performanceCode, ILog log)
        {
            // Elapsed time is read before the argument check and the formatting, so neither is
            // counted.
            TimeSpan timeSpan = DateTime.Now - _startedOn;

            if (log == null)
            {
                throw new ArgumentNullException("log");
            }

            if (log.IsInfoEnabled)
            {
                StringBuilder builder = new StringBuilder(6);

                builder.Append(_prefix);
                builder.Append(_componentID);
                builder.Append(performanceCode);
                builder.Append("=");
                // E.g. code "05" after 12.5 ms logs "[PE2505=12.5]". The decimal separator follows
                // the current culture.
                builder.Append(timeSpan.TotalMilliseconds.ToString());
                builder.Append(_postfix);

                log.Info(builder.ToString());
            }
        }
    }
}
