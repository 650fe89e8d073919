/*
 * Registers the SignPoller Quartz job on a cron trigger, using the configured cron expression or
 * else a default chosen by the IsTest setting; any failure is logged rather than thrown.
 */
using System;
using Quartz;
using Common.Logging;
using Quartz.Impl;
using eDocument.Integration.Properties;

namespace eDocument.Integration.DifiSignering
{
	public class PortalSignScheduler
	{
		private static readonly ILog Log = LogManager.GetLogger(typeof(PortalSignScheduler));

		public static void ScheduleJob(IScheduler scheduler)
		{
			try
			{
				bool isTest;
				bool ok = bool.TryParse(Settings.Default.eDocument_Server_Difi_Signering_IsTest, out isTest);
				// An unreadable IsTest setting is treated as test here, so the more frequent
				// default schedule applies.
				if (!ok) isTest = true;

				Log.Debug("PortalSignScheduler start");

				var job = JobBuilder.Create<SignPoller>()
					.WithIdentity("eSignaturStatusJob", "eSignaturStatusJob")
					.Build();

				string cron = Settings.Default.eDocument_Integration_eSignering_cronSchedule;
				if (string.IsNullOrEmpty(cron))
					cron =  isTest ? "0 0/5 * 1/1 * ? *" : "0 0 0/2 ? * *"; // hvert 5. minutt på test og hver 2 time på prod

				var trigger = TriggerBuilder.Create()
					.WithIdentity("eSignaturStatuses", "eSignaturStatuses")
					.WithCronSchedule(cron)
					.Build();

				// Scheduling again under the same job identity makes Quartz throw, and the catch
				// below logs that.
				scheduler.ScheduleJob(job, trigger);

				Log.Debug("PortalSignScheduler end");
			}
			catch (Exception e)
			{
				Log.Error(e.Message, e);
			}
		}
	}
}
