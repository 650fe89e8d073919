/*
 * Flags for process status. All is 3, both bits; 0 has no name.
 */
using System;

namespace eDocument.Server.Model.Requests.StatisticsService
{
    [Flags]
    public enum InstanceProcessStatus : int
    {
        Executed = 0x1,
        AbortedOrMissing = 0x2,
        All = Executed | AbortedOrMissing
    }
}
