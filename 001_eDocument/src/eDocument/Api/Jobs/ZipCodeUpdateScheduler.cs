/*
 * Registers a Quartz job that refreshes zip codes once a day, resolving ZipCodeService from the
 * application's service locator inside a fresh lifetime scope on each run.
 */
using Common.Logging;
using Quartz;
using Quartz.Impl;
using eDocument.Server.BLL;

namespace eDocument.Api.Jobs
{
    public class ZipCodeUpdateScheduler
    {
        private static readonly ILog Log = LogManager.GetLogger(typeof(ZipCodeUpdateScheduler));

        public static void Setup()
        {
            Log.Debug("Setup() start");
            var job = JobBuilder.Create<ZipCodeUpdater>()
                .WithIdentity("ZipCodeUpdaterJob", "ZipCodeUpdaterJob").Build();
            // Quartz cron: second 0, minute 0, hour 2, every day, so it fires daily at 02:00:00.
            const string cron = "0 0 2 1/1 * ? *";
            var trigger = TriggerBuilder.Create()
                .WithIdentity("ZipCodeUpdater", "ZipCodeUpdater")
                .WithCronSchedule(cron)
                .Build();
            var scheduler = new StdSchedulerFactory().GetScheduler().GetAwaiter().GetResult();
            scheduler.Start().GetAwaiter().GetResult();
            scheduler.ScheduleJob(job, trigger).GetAwaiter().GetResult();
            Log.Debug("Setup() end");
        }

        class ZipCodeUpdater : IJob
        {
            public async System.Threading.Tasks.Task Execute(IJobExecutionContext context)
            {
                Log.Debug("Execute() start");
                // The scope is disposed once UpdateZipCodes returns, releasing the components
                // resolved for this run.
                using (var scope = Global.State.ServiceLocator.BeginLifetimeScope())
                    scope.Resolve<ZipCodeService>().UpdateZipCodes();
            }
        }
    }
}
