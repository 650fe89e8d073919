/*
 * Supplies the current time, which can be frozen and released.
 */
using System;
using eDocument.Core.Web;

namespace eDocument.Core.Web
{
    public interface IClock
    {
        DateTime Now { get; }
        void Freeze(DateTime now);
        void Unfreeze();
    }
}
