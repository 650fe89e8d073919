/*
 * Creates a Quartz scheduler holding one repeating trigger for DeleteInstancesJob and starts it;
 * Create blocks on each async Quartz call while CreateJobHelper builds the job and trigger.
 */
using System;
using Common.Logging;
using Quartz;
using Quartz.Impl;

namespace eDocument.Api.Jobs.CoreModelCleanup
{
    public sealed class JobCreator
    {
        static readonly ILog Log = LogManager.GetLogger(typeof(JobCreator));

        public void Create()
        {
            try
            {
                var schedulerFactory = new StdSchedulerFactory();
                var scheduler = schedulerFactory.GetScheduler().GetAwaiter().GetResult();
                CreateJobHelper(typeof(DeleteInstancesJob), scheduler);

                scheduler.Start().GetAwaiter().GetResult();
            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed, so a failed setup leaves the application
                // running without the cleanup job.
                Log.Error(ex.Message, ex);
            }
        }

        void CreateJobHelper(Type jobType, IScheduler scheduler)
        {
            var jobName = jobType.Name;
            var triggerName = jobType.Name + "Trigger";
            const int repeatIntervalHours = 24;
            var repeatInterval = new TimeSpan(repeatIntervalHours, 0, 0);

            // No start time is set, so the trigger starts as soon as the scheduler runs and then
            // repeats every 24 hours without end.
            var trigger = TriggerBuilder.Create()
                .WithIdentity(triggerName)
                .WithSimpleSchedule
                (
                    x => x
                        .RepeatForever()
                        .WithInterval(repeatInterval)
                )
                .Build();

            var job = JobBuilder.Create(jobType)
                .WithIdentity(jobName)
                .Build();

            scheduler.ScheduleJob(job, trigger).GetAwaiter().GetResult();
            // Logs the interval in seconds: 24 hours gives 86400.
            Log.Info(string.Format("Created jobName [{0}] with repeatInterval [{1}] seconds", jobName,
                repeatInterval.TotalSeconds));
        }
    }
}
