/*
 * Schedules a Quartz job, AbortedProcessRestartCheckerJob, to fire every half hour, and declares
 * the types that job works with. ScheduleJob must be given a non-null scheduler, and it registers
 * the job and its cron trigger together in one call. The job receives its process handlers,
 * database factory and scoped service locator through its constructor. AbortedProcessWithProcess
 * pairs an AbortedProcess record with a Process.
 */
using System;
using System.Threading;
using Common.Logging;
using eDocument.Api.Common;
using eDocument.Server.BLL.AbstractionLayer;
using eDocument.Server.BLL.Processing;
using Quartz;
using eDocument.Model;
using Process = eDocument.Model.Process;

namespace eDocument.Server
{
    public partial class AbortedProcessRestartScheduler : IApiService
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(AbortedProcessRestartScheduler));

        public void ScheduleJob(IScheduler scheduler)
        {
            // Rejects a null scheduler before any job or trigger is built.
            if (scheduler == null)
                throw new ArgumentNullException(nameof(scheduler));

            // The job and the trigger share the "AbortedProcess" group. Quartz keys a job by name
            // plus group, so scheduling this job a second time on the same scheduler throws
            // instead of adding a duplicate.
            var jobDetail = JobBuilder.Create<AbortedProcessRestartCheckerJob>()
                .WithIdentity("AbortedProcessRestartJob", "AbortedProcess")
                .Build();

            // Quartz cron fields are seconds, minutes, hours, day-of-month, month, day-of-week and
            // year. Second 0 and minute 0/30 make it fire at, for example, 10:00:00 and 10:30:00,
            // every hour of every day.
            var trigger = CronScheduleTriggerBuilderExtensions.WithCronSchedule(
                TriggerBuilder.Create().WithIdentity("AbortedProcessRestartTrigger", "AbortedProcess"),
                "0 0/30 * 1/1 * ? *"
            )
            .Build();

            scheduler.ScheduleJob(jobDetail, trigger, CancellationToken.None);
            log.Debug("AbortedProcessRestart trigger started.");
        }

        /// <summary>
        /// Read-only pairing, set once in the constructor, so the two values always travel
        /// together.
        /// </summary>
        public class AbortedProcessWithProcess
        {
            public AbortedProcess Aborted { get; }
            public Process Process { get; }

            public AbortedProcessWithProcess(AbortedProcess aborted, Process process)
            {
                Aborted = aborted;
                Process = process;
            }
        }

        public partial class AbortedProcessRestartCheckerJob : IJob
        {
            private readonly ProcessHandler _processHandler;
            private readonly ExecuteProcessHandler _executeProcessHandler;
            private readonly IDbFactory _dbFactory;
            private readonly IScopedServiceLocator _serviceLocator;

            /// <summary>
            /// Each dependency is stored as given, with no null checks.
            /// </summary>
            public AbortedProcessRestartCheckerJob(ProcessHandler processHandler, ExecuteProcessHandler executeProcessHandler, IDbFactory dbFactory, IScopedServiceLocator serviceLocator)
            {
                _processHandler = processHandler;
                _executeProcessHandler = executeProcessHandler;
                _dbFactory = dbFactory;
                _serviceLocator = serviceLocator;
            }
        }
    }
}
