/*
 * Schedules an hourly job that works through payment model files left in a configured folder. Each
 * file older than two hours is parsed as JSON, its submit token is verified with a private key
 * loaded once for the type, and its file name is checked as a payment reference for the customer.
 * With payment confirmed, an instance not yet submitted is submitted through
 * InstancesBaseController.SubmitHelper; otherwise the file is deleted. Errors are logged per file,
 * so one bad file does not stop the rest.
 */
using Autofac;
using Common.Logging;
using Quartz;
using Quartz.Impl;
using eDocument.Api.Controllers;
using eDocument.Core.Model;
using eDocument.Core.Web;
using eDocument.Model;
using eDocument.Server.Common;
using System;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Security.Cryptography.X509Certificates;
using System.Threading.Tasks;
using System.Web.Http;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace eDocument.Api.Jobs
{
    public class PaymentModelScheduler
    {
        private static readonly ILog Log = LogManager.GetLogger(typeof(PaymentModelScheduler));

        /// <summary>
        /// Loaded once when the type is first used and shared by every run for submit-token
        /// verification.
        /// </summary>
        private static readonly System.Security.Cryptography.RSACryptoServiceProvider _privateKey = CoreModelKeyStore.GetKey();
        public static void Setup()
        {
            // Any scheduling failure is logged and swallowed, so start-up carries on without the
            // payment job.
            try
            {
                Log.Debug("PaymentModelScheduler start");
                var job = JobBuilder.Create<PaymentModelUpdater>()
                    .WithIdentity("paymentJob", "paymentJob").Build();
                // Quartz cron: second 0, minute 0, every hour starting at midnight, so it fires at
                // the top of each hour.
                const string cron = "0 0 0/1 ? * *";
                var trigger = TriggerBuilder.Create()
                    .WithIdentity("paymentModelsTrigger", "paymentModelsTrigger")
                    .WithCronSchedule(cron)
                    .Build();
                var scheduler = new StdSchedulerFactory().GetScheduler().GetAwaiter().GetResult();
                scheduler.Start().GetAwaiter().GetResult();
                scheduler.ScheduleJob(job, trigger).GetAwaiter().GetResult();
                Log.Debug("PaymentModelScheduler end");
            }
            catch (Exception ex)
            {
                Log.Error(ex.Message, ex);
            }
        }

        public class PaymentModelUpdater : IJob
        {
            /// <summary>
            /// Quartz awaits the run; a file that fails is logged and the next one is processed.
            /// </summary>
            public async Task Execute(IJobExecutionContext context)
            {
                Log.Debug("PaymentModel Execute() start");
                var paymentModelFolder = ConfigurationSettings.Instance.PaymentModelFolder;

                // Only files directly in the folder are taken, not those in subfolders.
                var files = Directory.GetFiles(paymentModelFolder, "*", SearchOption.TopDirectoryOnly);
                foreach (var file in files)
                {
                    try
                    {
                        await ProcessPaymentModel(file);
                    }
                    catch (Exception ex)
                    {
                        Log.Error(ex.Message, ex);
                    }
                }
            }

            private async Task ProcessPaymentModel(string file)
            {
                // Files created less than two hours ago are left alone and looked at again on a
                // later hourly run.
                if (IsBelowThreshold(file, 2))
                {
                    JObject json = JObject.Parse(File.ReadAllText(file));
                    // A missing or malformed customerId or instanceId makes the Guid constructor
                    // throw; Execute logs it and the file stays for the next run.
                    var customerId = new Guid((string)json["customerId"]);

                    var refId = InstancesBaseController.GetRefIdFromJsonModel(json);

                    var submitToken = (string)json["submitToken"];
                    var instanceId = new Guid((string)json["instanceId"]);
                    ApiUser apiUser;
                    eDocument.Core.Model.CoreModel.VerifySubmitToken(instanceId, json, out apiUser,
                        _privateKey, submitToken, DateTime.Now);

                    // The bare file name is the payment reference passed to both the payment check
                    // and the submit.
                    var paymentModelParts = Path.GetFileName(file);

                    var completeWithPayment = PaymentController.IsPaymentOk(paymentModelParts, customerId);
                    if (completeWithPayment)
                    {
                        HttpResponseMessage response;
                        using (var db = new PriroroContext())
                        {
                            // isSubmitted is null when no instance has this refId and true when it
                            // is already submitted; both go to the else branch, which deletes the
                            // file without submitting. SingleOrDefault throws when several
                            // instances share the refId.
                            var isSubmitted = db.Instances.SingleOrDefault(i => i.RefId == refId)?.IsSubmitted;
                            if (isSubmitted == false)
                            {
                                var controller = new InstancesBaseController();
                                response = await controller.SubmitHelper(json,
                                    customerId.ToString(),
                                    false, null, paymentModelParts, null, apiUser);
                            }
                            else
                            {
                                File.Delete(file);
                                Log.Debug($"Deleted {paymentModelParts} from PaymentModel");
                                return;
                            }
                        }
                        // The submit response body is only written to the debug log.
                        var rsp = await response.Content.ReadAsStringAsync();
                        const string msg = "Submit returnerer: " + "{0}";
                        Log.Debug(string.Format(msg, rsp));
                    }
                    else
                    {
                        // A failed payment check discards the file, so it is not tried again.
                        File.Delete(file);
                        Log.Debug($"Deleted {paymentModelParts} from PaymentModel");
                    }
                }
            }

            /// <summary>
            /// True when the file was created at least the given hours ago, comparing local times.
            /// Example: created 09:00, now 11:30, hours 2 gives cutoff 09:30, and 09:00 &lt;= 09:30
            /// returns true.
            /// </summary>
            private bool IsBelowThreshold(string filename, int hours)
            {
                var fileCreatedAt = File.GetCreationTime(filename);
                var currentTime = DateTime.Now.AddHours(-hours);

                return fileCreatedAt <= currentTime;
            }

        }
    }
}
