/*
 * Schedules a recurring Quartz job of type SynchronizeTemplateRepositoryJob on the scheduler
 * passed to ScheduleJob, timed by the configured cron expression. Nothing is scheduled when that
 * expression is blank or when the installation is cloud, and each branch logs its outcome. The
 * class holds only the settings; the syncing happens in the job class.
 */
using Common.Logging;
using eDocument.Api.Common;
using Quartz;

namespace eDocument.Server.BLL.AbstractionLayer.Maintenance
{
    internal sealed class SynchronizeTemplateRepository : IApiService
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(SynchronizeTemplateRepository));

        private readonly IConfigurationSettings _configurationSettings;

        public SynchronizeTemplateRepository(IConfigurationSettings configurationSettings)
        {
            _configurationSettings = configurationSettings;
        }

        public void ScheduleJob(IScheduler scheduler)
        {
            // A whitespace-only expression counts as missing. This test runs before the cloud
            // test, so a cloud install without an expression logs the missing-expression message.
            if (string.IsNullOrWhiteSpace(_configurationSettings.TemplateRepositorySyncCronExpression))
            {
                log.Info("Job for TemplateRepositoryUtil NOT started for due to missing cron expression in setting TemplateRepositorySyncCronExpression");
            }
            else if (_configurationSettings.IsCloud)
            {
                log.Debug("Not synchronizing templateRepository in cloud.");
            }
            else
            {
                log.Debug("OnPremise installation, creating job for templateRepository sync");

                // define the job and tie it to our SynchronizeTemplateRepositoryJob class
                var job = JobBuilder.Create<SynchronizeTemplateRepositoryJob>()
                    .WithIdentity("updater", "updater")
                    .Build();

                // Trigger the job to run according to the cron expression in app settings.
                var trigger = TriggerBuilder.Create()
                    .WithIdentity("updater", "updater")
                    .WithCronSchedule(_configurationSettings.TemplateRepositorySyncCronExpression)
                    .Build();

                // The job and its trigger use the fixed key updater/updater, so this should be
                // called only once per scheduler. A second call would collide with the job that is
                // already stored.
                scheduler.ScheduleJob(job, trigger);
                log.Info($"Trigger started with cron expression {_configurationSettings.TemplateRepositorySyncCronExpression}");
            }
        }
    }
}
