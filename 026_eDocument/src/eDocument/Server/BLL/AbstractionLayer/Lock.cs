/*
 * Gives per-instance exclusive locks, kept as JSON files in a Locks folder under the configured
 * base folder; each file records the owner's username and session length. GetLock claims or
 * refreshes a lock, KeepAlive touches the file's write time, and Release deletes the file.
 * ReleaseInactiveLocksScheduler registers a Quartz job that removes lock files whose last write is
 * older than their recorded session length. The file's write time is therefore the state shared by
 * the handler and the job.
 */
using Common.Logging;
using System;
using System.IO;
using System.Runtime.CompilerServices;
using Newtonsoft.Json.Linq;
using Autofac;
using Quartz;


namespace eDocument.Server.BLL.AbstractionLayer
{
    /// <summary>
    /// <para>
    /// Locks the access/writing for a specific instanceId.
    /// </para>
    /// <para>
    /// The "locking-mechanism" uses a file-lock (on the file system).
    /// </para>
    /// </summary>
    public static class LockHandler
    {
        /// <summary>
        /// The cleanup job finds lock files by this same prefix.
        /// </summary>
        internal const string InstanceLockFilePrefix = "instance-";
        private static readonly ILog Log;

        public const string SessionDurationMinutes = "sessionDurationMinutes";
        internal const int DefaultSessionDurationMinutes = 60;


        /// <summary>
        /// Runs once before first use and creates the lock folder, so later reads and writes don't
        /// fail on a missing directory.
        /// </summary>
        static LockHandler()
        {
            Log = LogManager.GetLogger(typeof(LockHandler));
            string path = GetFolder();
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
        }


        /// <summary>
        /// Create a lock for an instance, with a specific username.
        /// If the lock-file already exists, a check will determine whether that the lock is with same <paramref name="username"/>. If so, the file content is updated.
        /// </summary>
        /// <param name="instanceId"></param>
        /// <param name="username"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.Synchronized)]
        internal static bool GetLock(Guid instanceId, string username, int? sessionDurationMinutes = DefaultSessionDurationMinutes)
        {
            // Synchronized on a static method locks on the LockHandler type, so two GetLock calls
            // can't interleave the check and the write. A lock held by another user, compared
            // case-insensitively, is refused. One held by the same user is rewritten, which resets
            // its write time and session length.
            string filepath = GetPath(instanceId);
            if (File.Exists(filepath))
            {
                JObject content = JObject.Parse(File.ReadAllText(filepath));
                if(!String.Equals(content.Value<string>("username"), username, StringComparison.OrdinalIgnoreCase))
                {
                    return false;
                }
            }

            JObject jsonContent = new JObject(
                new JProperty("username", username),
                new JProperty(SessionDurationMinutes, sessionDurationMinutes)
               );
            // For user "u1" with 30 minutes, the file holds username "u1" and
            // sessionDurationMinutes 30, the key the cleanup job reads back.
            File.WriteAllText(filepath, jsonContent.ToString(Newtonsoft.Json.Formatting.Indented));


            return true;
        }


        /// <summary>
        /// Sets the last write time of the lock-file for the instance to now, so the lock won't be released before the session duration has passed again.
        /// </summary>
        /// <param name="instanceId">The instance whose lock to keep alive.</param>
        /// <returns>
        /// True if an existing lock-file for the instance existed. Otherwise false.
        /// </returns>
        public static bool KeepAlive(Guid instanceId)
        {

            string path = GetPath(instanceId);
            if (File.Exists(path))
            {
                DateTime now = DateTime.Now;
                // Only the write time changes, not the content. The cleanup job measures
                // inactivity from this timestamp, so regular calls keep a lock alive indefinitely.
                File.SetLastWriteTime(path, now);
                Log.Debug($"{instanceId}, keepAlive @ {now:s}");
                return true;
            }
            else
            {
                Log.Debug($"{instanceId}, ignored keepAlive, lock doesn't exist.");
                return false;
            }
        }

        /// <summary>
        /// Release/delete the lock for an instance.
        /// </summary>
        /// <param name="instanceId"></param>
        /// <returns></returns>
        public static bool Release(Guid instanceId)
        {
            string path = GetPath(instanceId);
            if (File.Exists(path))
            {
                File.Delete(path);
                Log.Debug($"{instanceId}, released");
                return true;
            }
            else
            {
                Log.Debug($"{instanceId}, ignored release, lock doesn't exist.");
                return false;
            }
        }

        internal static string GetFolder()
        {

            // The folder path always ends in a backslash, so GetPath can append the file name
            // directly.
            return Common.ConfigurationSettings.Instance.BaseFolder + @"\Locks\";
        }

        private static string GetPath(Guid instanceId)
        {
            
            string path = GetFolder() + InstanceLockFilePrefix + instanceId;
            return path;
        }
    }
    public class ReleaseInactiveLocksScheduler
    {
        internal class ReleaseInactiveLocksJob : IJob
        {
            private static readonly ILog Log = LogManager.GetLogger<ReleaseInactiveLocksJob>();
            public async System.Threading.Tasks.Task Execute(IJobExecutionContext context)
            {
                //Delete lock if last change is older than sessionDuration for the lock.
                var fileList = Directory.GetFiles(LockHandler.GetFolder(), LockHandler.InstanceLockFilePrefix + "*", SearchOption.TopDirectoryOnly); // InstanceLockFilePrefix + instanceId
                // Each file is handled on its own: one that can't be read, parsed or deleted is
                // logged and skipped, and the loop goes on.
                foreach (var file in fileList)
                {
                    try
                    {
                        FileInfo fi = new FileInfo(file);

                        JObject content = JObject.Parse(File.ReadAllText(fi.FullName));
                        int sessionDurationMinutes = content.Value<int>(LockHandler.SessionDurationMinutes);
                        // Example: with a duration of 60 and a last write at 10:00, the file is
                        // kept at 11:00 and removed at the first run after 11:00, since the age
                        // must exceed the duration.
                        if((DateTime.Now - fi.LastWriteTime).TotalMinutes > sessionDurationMinutes)
                        {
                            File.Delete(file);
                            Log.Debug("Deleted lock-file '" + fi.Name + "'.");
                        }

                    }
                    catch (Exception ex)
                    {
                        Log.Error("Failed to delete lock.", ex);                        
                    }
                }                
            }            
        }
        /// <summary>
        /// Constructing this class schedules the job on the IScheduler resolved from the Autofac
        /// container. The cron expression fires at second 0 of every third minute, so an expired
        /// lock can outlive its session by up to about three minutes.
        /// </summary>
        public ReleaseInactiveLocksScheduler()
        {
            IJobDetail job = JobBuilder.Create<ReleaseInactiveLocksJob>()
                .WithIdentity("ReleaseInactiveLocksScheduler", "ReleaseInactiveLocksScheduler").Build();

            ITrigger trigger = TriggerBuilder.Create()
                .WithIdentity("ReleaseInactiveLocksScheduler", "ReleaseInactiveLocksScheduler")
                .WithCronSchedule("0 0/3 * 1/1 * ? *").Build();
            
            IScheduler scheduler = AutofacFacade.Container.Resolve<IScheduler>();
            scheduler.ScheduleJob(job, trigger);
        }
    }
}
