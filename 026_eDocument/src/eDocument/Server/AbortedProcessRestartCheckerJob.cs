/*
 * Restarts aborted process runs once their process's restart interval has elapsed. It first
 * collects the due runs from the database, then restarts each one in restart mode, so that a
 * failing restart is logged and does not stop the others.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using eDocument.Core.Actions;
using Quartz;

namespace eDocument.Server
{
    public partial class AbortedProcessRestartScheduler
    {
        public partial class AbortedProcessRestartCheckerJob
        {
            /// <summary>
            /// Restarts the aborted runs of the processes that have a restart interval, once that
            /// many minutes have passed since the run was aborted. Runs waiting for a pending answer
            /// are left alone.
            /// </summary>
            public Task Execute(IJobExecutionContext context)
            {
                // The time is read once, so every run is measured against the same instant.
                DateTime now = DateTime.Now;
                AbortedProcessWithProcess[] due;
                using (var db = _dbFactory.CreateDbContext())
                {
                    // The database query keeps only non-pending runs of processes with a positive
                    // interval. The time test then runs in memory: a run aborted at 10:00 with
                    // interval 15 becomes due from 10:15.
                    due = (from aborted in db.AbortedProcesses.AsNoTracking()
                           join process in db.Processes.AsNoTracking() on aborted.ProcessId equals process.Id
                           where process.RestartAbortedProcessInterval != null && process.RestartAbortedProcessInterval > 0 && !aborted.IsPending
                           select new { aborted, process })
                        .ToList()
                        .Where(x => x.aborted.AbortedOn.AddMinutes(x.process.RestartAbortedProcessInterval.Value) <= now)
                        .Select(x => new AbortedProcessWithProcess(x.aborted, x.process))
                        .ToArray();
                }
                // Restarts happen after the database context is disposed.
                foreach (var item in due)
                {
                    try
                    {
                        log.Info($"Restarting aborted process {item.Aborted.Id} ({item.Process.Name}) of instance {item.Aborted.InstanceId}.");
                        _processHandler.RunAbortedProcess(item.Aborted.Id, ProcessModes.Restart, _serviceLocator);
                    }
                    catch (Exception ex)
                    {
                        log.Error($"Failed to restart aborted process {item.Aborted.Id}: {ex.Message}", ex);
                    }
                }
                // All the work is synchronous, so an already completed task is returned.
                return Task.CompletedTask;
            }
        }
    }
}
