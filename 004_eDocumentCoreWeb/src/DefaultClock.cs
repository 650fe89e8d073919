/*
 * Supplies the current time. The time can be pinned through the constructor or Freeze, and
 * Unfreeze releases it to follow DateTime.Now again.
 */
#region

using System;

#endregion

namespace eDocument.Core.Web
{
    public sealed class DefaultClock : IClock
    {
        private DateTime? _now;

        public DefaultClock(DateTime? now = null)
        {
            _now = now;
        }

        public DateTime Now => _now ?? DateTime.Now;

        public void Freeze(DateTime dateTime)
        {
            _now = dateTime;
        }

        public void Unfreeze()
        {
            _now = null;
        }
    }
}
