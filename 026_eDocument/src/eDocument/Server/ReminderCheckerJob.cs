/*
 * Runs as a Quartz job. On each firing it mails a reminder for every saved, unsubmitted instance
 * in the periods whose reminder day is the clock's current day. The database narrows the periods
 * first, and the date arithmetic then runs in memory. For each period the subscription and
 * template are looked up only to fill the subject and form fields. The message template is
 * compiled once and rendered per recipient, using the sender and SMTP settings of that instance's
 * customer. A failed send is logged and skipped, so the other recipients still get their mail.
 */
using System;
using System.Diagnostics;
using System.Dynamic;
using System.Linq;
using System.Net.Mail;
using System.Threading.Tasks;
using eDocument.Api.Common;
using eDocument.Server.Common;
using HandlebarsDotNet;
using Quartz;

namespace eDocument.Server
{
    public partial class ReminderScheduler
    {
        public partial class ReminderCheckerJob
        {
            /// <summary>
            /// Mails the period's reminder message to every user who still has a saved, unsubmitted
            /// instance in a period whose reminder day (StopDate less ReminderDaysBeforeStopDate)
            /// is today. The message is a Handlebars template over the period, the form and the user.
            /// </summary>
            public Task Execute(IJobExecutionContext context)
            {
                var stopwatch = Stopwatch.StartNew();
                // Only the date part is kept, so the hour of firing does not change which periods
                // match. A second firing on the same day mails again.
                DateTime today = _clock.Now.Date;
                int sent = 0;
                using (var db = _dbFactory.CreateDbContext())
                {
                    // Example: a StopDate on day 20 with ReminderDaysBeforeStopDate 3 gives day
                    // 17, so the period matches only on day 17, and 0 matches on the stop day
                    // itself. The null checks run in the database. AddDays runs after ToList,
                    // where Value cannot throw because nulls were already filtered out.
                    var periods = db.Periods.AsNoTracking()
                        .Where(p => p.ReminderDaysBeforeStopDate != null && p.ReminderMessage != null && p.ReminderMessage != "")
                        .ToList()
                        .Where(p => p.StopDate.Date.AddDays(-p.ReminderDaysBeforeStopDate.Value) == today);
                    foreach (var period in periods)
                    {
                        var subscription = db.Subscriptions.AsNoTracking().SingleOrDefault(s => s.Id == period.SubscriptionId);
                        // Template stays null when the subscription or its template is missing.
                        // The subject then falls back to the period name, and FormName and FormId
                        // are null in the model.
                        var template = subscription == null ? null : db.Templates.AsNoTracking().SingleOrDefault(t => t.Id == subscription.TemplateId);
                        // The join yields one row per qualifying instance. A user with two such
                        // instances gets two mails, each with its own RefId, and users without an
                        // email address are left out.
                        var recipients = (from instance in db.Instances.AsNoTracking()
                                          join user in db.SubmitUsers.AsNoTracking() on instance.SubmitUserId equals user.Id
                                          where instance.PeriodOnSubscriptionId == period.Id && instance.IsSaved && !instance.IsSubmitted && !instance.IsDeleted
                                                && user.Email != null && user.Email != ""
                                          select new { instance.CustomerId, instance.RefId, user.Email, user.Username }).ToList();
                        // This sits outside the per-recipient try, so a compile error ends Execute
                        // and skips the remaining periods.
                        var render = Handlebars.Compile(HandlebarsUtil.HandlebarsSyntax(period.ReminderMessage));
                        foreach (var recipient in recipients)
                        {
                            try
                            {
                                dynamic model = new ExpandoObject();
                                model.PeriodName = period.Name;
                                model.StartDate = period.StartDate.ToShortDateString();
                                model.StopDate = period.StopDate.ToShortDateString();
                                model.FormName = template?.Name;
                                model.FormId = template?.FormId;
                                model.RefId = recipient.RefId;
                                model.Username = recipient.Username;

                                var message = new MailMessage();
                                // Sender and SMTP client follow the instance's CustomerId, so one
                                // period's mails may go out through different settings.
                                message.From = MailUtil.GetFromAddress(recipient.CustomerId, _dbFactory);
                                message.To.Add(recipient.Email);
                                message.Subject = template == null ? period.Name : template.Name + " - " + period.Name;
                                message.Body = render(model);
                                MailUtil.ConfigureSmtpClient(recipient.CustomerId, _dbFactory, _configurationSettings).Send(message);
                                // Counted only after Send returns, so the logged total leaves out
                                // failed mails.
                                sent++;
                            }
                            catch (Exception ex)
                            {
                                log.Error($"Failed to send the reminder of period {period.Id} to {recipient.Email}: {ex.Message}", ex);
                            }
                        }
                    }
                }
                log.Debug($"Reminder check sent {sent} reminders in {stopwatch.Elapsed.TotalSeconds} seconds.");
                return Task.CompletedTask;
            }
        }
    }
}
