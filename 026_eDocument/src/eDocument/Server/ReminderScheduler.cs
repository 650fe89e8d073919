/*
 * Registers a once-a-day Quartz job, ReminderCheckerJob, on a scheduler that the caller supplies.
 * The job keeps a database factory, a clock and configuration settings in read-only fields, and
 * its constructor expects whatever job factory builds it to supply all three.
 */
using eDocument.Api.Common;
using eDocument.Core.Model;
using eDocument.Core.Web;
using eDocument.Model;
using Quartz;
using System.Diagnostics;
using System.Dynamic;

namespace eDocument.Server
{
    public partial class ReminderScheduler : IApiService
    {
        private static readonly global::Common.Logging.ILog log = global::Common.Logging.LogManager.GetLogger(typeof(ReminderScheduler));

        public void ScheduleJob(IScheduler scheduler)
        {
            IJobDetail job = JobBuilder.Create<ReminderCheckerJob>()
                .WithIdentity("ReminderJob", "Reminder")
                .Build();

            // The cron string has seven fields, seconds first; day-of-week must be '?' because
            // day-of-month is given.
            ITrigger trigger = TriggerBuilder.Create()
                .WithIdentity("ReminderTrigger", "Reminder")
                .WithCronSchedule("0 45 5 1/1 * ? *")    //The 45 minute of the 5th hour, every day
                .Build();

            // Quartz refuses a second job with the same name and group, so calling this twice on
            // one scheduler throws.
            scheduler.ScheduleJob(job, trigger);
            log.Debug("Reminder trigger started.");
        }


        public partial class ReminderCheckerJob : IJob
        {
            private readonly IDbFactory _dbFactory;
            private readonly IClock _clock;
            private readonly IConfigurationSettings _configurationSettings;

            public ReminderCheckerJob(IDbFactory dbFactory, IClock clock, IConfigurationSettings configurationSettings)
            {
                _dbFactory = dbFactory;
                _clock = clock;
                _configurationSettings = configurationSettings;
            }
        }
    }
}
