/*
 * Polls an IMAP inbox on a cron schedule and turns mails whose subject carries a bracketed
 * six-letter reference into case messages. Setup reads the host and cron expression from app
 * settings and registers the nested job with a Quartz scheduler. Each run connects, reads every
 * inbox message, matches the reference against instance RefIds to find the case, and stores the
 * trimmed plain-text body. Uids of stored messages are collected and, in a finally block, flagged
 * deleted and expunged, so only saved mail leaves the inbox and unmatched mail is read again on
 * later runs.
 */
using Common.Logging;
using MailKit;
using MailKit.Net.Imap;
using MailKit.Search;
using MimeKit;
using Quartz;
using Quartz.Impl;
using eDocument.Model;
using System.Configuration;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Text.RegularExpressions;

namespace eDocument.Api.Jobs
{
    internal static class CaseMessageFetcherScheduler
    {
        private static readonly ILog Log = LogManager.GetLogger(typeof(CaseMessageFetcherJob));

        public static void Setup()
        {
            Log.Debug($"{nameof(CaseMessageFetcherScheduler)}.{nameof(Setup)}() start");
            var host = ConfigurationSettings.AppSettings["eDocument.Api.Case.Imap.Host"];
            // A blank host turns the feature off: nothing is scheduled and no scheduler is
            // started.
            if (string.IsNullOrWhiteSpace(host))
            {
                return;
            }
            var job = JobBuilder.Create<CaseMessageFetcherJob>()
                .WithIdentity("CaseMessageFetcherJob", "CaseMessageFetcherJob")
                .Build();
            // The cron expression is taken from config as is; a missing or malformed one makes the
            // trigger builder throw, so Setup fails before any scheduler is created.
            var cron = ConfigurationSettings.AppSettings["eDocument.Api.Case.Imap.CronSchedule"];
            var trigger = TriggerBuilder.Create()
                .WithIdentity("CaseMessageFetcherScheduler", "CaseMessageFetcherScheduler")
                .WithCronSchedule(cron)
                .Build();
            // Blocking on the async Quartz calls means Setup returns only after the scheduler has
            // started and the job is registered.
            var scheduler = new StdSchedulerFactory().GetScheduler().GetAwaiter().GetResult();
            scheduler.Start().GetAwaiter().GetResult();
            scheduler.ScheduleJob(job, trigger).GetAwaiter().GetResult();
            Log.Debug($"{nameof(CaseMessageFetcherScheduler)}.{nameof(Setup)}() end");
        }

        public class CaseMessageFetcherJob : IJob
        {
            public async System.Threading.Tasks.Task Execute(IJobExecutionContext context)
            {
                Log.Debug($"{nameof(CaseMessageFetcherJob)}.{nameof(Execute)}() start");
                var host = ConfigurationSettings.AppSettings["eDocument.Api.Case.Imap.Host"];
                // The host is read again on each run, and a blank value ends the run before any
                // connection is made.
                if (string.IsNullOrWhiteSpace(host))
                {
                    return;
                }
                using (var client = new ImapClient())
                {
                    // Convert.ToInt32 and Convert.ToBoolean turn a missing setting into 0 and
                    // false rather than throwing.
                    int port = Convert.ToInt32(ConfigurationSettings.AppSettings["eDocument.Api.Case.Imap.Port"]);
                    bool useSsl = Convert.ToBoolean(ConfigurationSettings.AppSettings["eDocument.Api.Case.Imap.UseSsl"]);
                    client.Connect(host, port, useSsl);
                    var username = ConfigurationSettings.AppSettings["eDocument.Api.Case.Imap.Username"];
                    var password = ConfigurationSettings.AppSettings["eDocument.Api.Case.Imap.Password"];
                    client.Authenticate(username, password);
                    var inbox = client.Inbox;
                    // Read-write access is needed because saved messages are flagged and expunged
                    // at the end of the run.
                    inbox.Open(FolderAccess.ReadWrite);
                    Log.DebugFormat("Total messages: {0}", inbox.Count);
                    // SearchQuery.All returns every uid, so messages skipped on earlier runs are
                    // fetched and checked again each time.
                    var uids = inbox.Search(SearchQuery.All);
                    var deleteUids = new List<UniqueId>();
                    // Group 1 includes the brackets; IsCaseMessage strips them off.
                    var regex = new Regex(@"(\[[A-Z]{6}\])");
                    try
                    {
                    using (var db = new PriroroContext())
                    {
                        foreach (var uid in uids)
                        {
                            var message = inbox.GetMessage(uid);
                            Log.Debug(message.Subject);
                            string refId;
                            if (!IsCaseMessage(message, regex, out refId))
                            {
                                continue;
                            }
                            // Joins each case to its instance and keeps the one whose RefId
                            // matches; SingleOrDefault gives null when none matches and throws
                            // when several do, which ends the loop and goes straight to the
                            // finally block.
                            var caze = db.Cases.Join(db.Instances, c => c.InstanceId, instance => instance.Id,
                                (c, instance) => new { c, instance })
                                .Where(instance => instance.instance.RefId == refId)
                                .Select(h => h.c)
                                .SingleOrDefault();
                            if (caze == null)
                            {
                                Log.DebugFormat("Unable to find case for refId {0}", refId);
                                continue;
                            }
                            // Only a null text body is skipped; GetMessageText hands a
                            // whitespace-only body back unchanged, so such a body is stored.
                            var text = GetMessageText(message.TextBody);
                            if (text == null)
                            {
                                Log.DebugFormat("No plain-text body for refId {0}", refId);
                                continue;
                            }
                            // The entry is marked as not from a case admin and is dated by the
                            // mail's Date header converted to local time.
                            var instanceMessage = new CaseMessage
                            {
                                AdminUserId = null,
                                Id = Guid.NewGuid(),
                                CreatedOn = message.Date.LocalDateTime,
                                Message = text,
                                CaseId = caze.Id,
                                IsFromCaseAdmin = false,
                            };
                            db.CaseMessages.Add(instanceMessage);
                            // Each message is saved before its uid is queued for deletion, so a
                            // failure later in the loop still flags and expunges saved mail.
                            db.SaveChanges();
                            deleteUids.Add(uid);
                        }
                    }
                    }
                    finally
                    {
                    // Runs even when the loop throws, so exactly the uids already saved are
                    // flagged and expunged while every other message stays. Passing true asks the
                    // server not to echo the changed flags back.
                    inbox.AddFlags(deleteUids, MessageFlags.Deleted, true);
                    inbox.Expunge(deleteUids);
                    }
                    client.Disconnect(true);
                }
                Log.Debug($"{nameof(CaseMessageFetcherJob)}.{nameof(Execute)}() end");
            }

            /// <summary>
            /// Takes the reference from the first bracketed match only. Example: subject "Re:
            /// [ABCDEF] and [GHIJKL]" gives match "[ABCDEF]", and Substring(1, 6) drops the
            /// brackets to give "ABCDEF". A blank subject or no match returns false with refId
            /// null.
            /// </summary>
            private static bool IsCaseMessage(MimeMessage message, Regex regex, out string refId)
            {
                refId = null;
                if (string.IsNullOrWhiteSpace(message.Subject))
                {
                    return false;
                }
                var matches = regex.Matches(message.Subject);
                if (matches.Count == 0)
                {
                    return false;
                }
                refId = matches[0].Groups[1].Value;
                refId = refId.Substring(1, 6);
                return true;
            }

            /// <summary>
            /// Cuts the body at a quoted-reply separator so only the new reply text is kept; the
            /// first marker is searched first, the second only when the first is absent, both
            /// ignoring case. Example: "Thanks\r\n-----Original Message-----\r\nOld" becomes
            /// "Thanks". Null or whitespace input is returned as is, untrimmed.
            /// </summary>
            private string GetMessageText(string textBody)
            {
                if (string.IsNullOrWhiteSpace(textBody))
                {
                    return textBody;
                }
                var index = textBody.IndexOf("-----Original Message-----", StringComparison.OrdinalIgnoreCase);
                if (index != -1)
                {
                    textBody = textBody.Substring(0, index);
                }
                else
                {
                    index = textBody.IndexOf("-----Opprinnelig melding-----", StringComparison.OrdinalIgnoreCase);
                    if (index != -1)
                    {
                        textBody = textBody.Substring(0, index);
                    }
                }
                textBody = textBody.Trim();
                return textBody;
            }
        }
    }
}
