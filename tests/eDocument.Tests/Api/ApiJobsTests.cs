/*
 * Runs the API's scheduled jobs against a served site. An in-process IMAP mailbox feeds the
 * case-message fetcher, and a seeded database gives the data deletion drafts and cases to judge.
 * ApiJobsSite is a class fixture shared by every test in ApiJobsTests, so the site, database and
 * mailbox start once. Tests wait by polling the database with WaitFor instead of calling the jobs.
 * The listener thread and the test thread share Mailbox.Mails under its lock, and a test that
 * leaves mails or messages behind must remove them, because another test counts them.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Xml.Linq;
using eDocument.Model;
using eDocument.Tests.SqlServer;
using eDocument.Tests.ViewerHost;
using Xunit;

namespace eDocument.Tests.Api
{
    /// <summary>
    /// The case mailbox: an IMAP listener on a free port of 127.0.0.1 holding mails, answering the commands that the
    /// case-message fetcher's client sends (log-in, the inbox's selection, UID SEARCH, FETCH, STORE and EXPUNGE).
    /// </summary>
    public sealed class Mailbox : IDisposable
    {
        /// <summary>
        /// Port 0 lets the system pick a free port; Port reads the chosen one from the started
        /// listener.
        /// </summary>
        private readonly TcpListener _listener = new TcpListener(IPAddress.Loopback, 0);
        /// <summary>
        /// Each mail is kept as its UID and its raw message text. Every reader and writer locks the
        /// list itself.
        /// </summary>
        public readonly List<(int Uid, string Mail)> Mails = new List<(int, string)>();
        public int Port => ((IPEndPoint)_listener.LocalEndpoint).Port;

        /// <summary>
        /// Only ever grows, so UIDs start at 1 and an expunged mail's UID never comes back.
        /// </summary>
        private int _uid;

        public Mailbox()
        {
            _listener.Start();
            // A background thread, so the accept loop never keeps the test process alive. Clients
            // are served one at a time on this thread.
            new Thread(Serve) { IsBackground = true }.Start();
        }

        /// <summary>A mail arrives, plain text unless another type is given.</summary>
        public void Add(string subject, string text, string type = "text/plain")
        {
            // The increment happens under the lock, so concurrent adds get distinct, increasing
            // UIDs.
            lock (Mails)
                Mails.Add((++_uid, $"From: innbygger@example.test\r\nTo: sak@example.test\r\nSubject: {subject}\r\nDate: Mon, 3 Jun 2024 10:00:00 +0200\r\nContent-Type: {type}\r\n\r\n{text}\r\n"));
        }

        private void Serve()
        {
            while (true)
            {
                TcpClient client;
                // Stopping the listener in Dispose makes AcceptTcpClient throw, which ends the
                // loop.
                try { client = _listener.AcceptTcpClient(); }
                catch (Exception) { return; }
                // A client that drops mid-session raises IOException, and the loop goes back to
                // waiting for the next client.
                try { Answer(client); }
                catch (IOException) { }
            }
        }

        /// <summary>One client's session, up to its log-out or its leaving.</summary>
        private void Answer(TcpClient client)
        {
            using (client)
            using (var stream = client.GetStream())
            using (var reader = new StreamReader(stream, Encoding.ASCII))
            {
                void Write(string text)
                {
                    var bytes = Encoding.ASCII.GetBytes(text + "\r\n");
                    stream.Write(bytes, 0, bytes.Length);
                }
                // The untagged greeting comes first, since an IMAP client reads it before sending
                // its first command.
                Write("* OK [CAPABILITY IMAP4rev1 UIDPLUS] ready");
                for (string line; (line = reader.ReadLine()) != null;)
                {
                    // A line reads "tag [UID] COMMAND arguments". words[0] is the tag echoed in
                    // the completion, and a UID prefix shifts the command one word to the right.
                    // The message set is read from words[3], the word after the command when UID
                    // precedes it.
                    var words = line.Split(' ');
                    var command = words[1].ToUpperInvariant() == "UID" ? words[2].ToUpperInvariant() : words[1].ToUpperInvariant();
                    lock (Mails)
                    {
                        // A set such as "1:3,5" expands to 1, 2, 3, 5. Each comma part splits on
                        // ':' into the range from its first bound to its last, and a lone number
                        // gives a range of one.
                        var uids = command == "FETCH" || command == "STORE" || command == "EXPUNGE"
                            ? words[3].Split(',').SelectMany(r => { var b = r.Split(':').Select(int.Parse).ToArray(); return Enumerable.Range(b[0], b.Last() - b[0] + 1); }).ToList()
                            : null;
                        // A LIST with an empty mailbox pattern asks for the hierarchy delimiter
                        // and gets the non-selectable root; any other LIST names only INBOX.
                        if (command == "LIST") Write(line.EndsWith("\"\"") ? "* LIST (\\Noselect) \"/\" \"\"" : "* LIST (\\HasNoChildren) \"/\" INBOX");
                        else if (command == "SELECT") Write($"* FLAGS (\\Deleted \\Seen)\r\n* {Mails.Count} EXISTS\r\n* OK [UIDVALIDITY 1] UIDs valid");
                        else if (command == "SEARCH") Write("* SEARCH " + string.Join(" ", Mails.Select(m => m.Uid)));
                        else if (command == "FETCH")
                            foreach (var (mail, index) in Mails.Select((m, i) => (m, i + 1)).Where(m => uids.Contains(m.m.Uid)))
                                Write($"* {index} FETCH (UID {mail.Uid} BODY[] {{{mail.Mail.Length}}}\r\n{mail.Mail})");
                        else if (command == "EXPUNGE") Mails.RemoveAll(m => uids.Contains(m.Uid));
                        else if (command == "LOGOUT") Write("* BYE");
                        // Every command ends with a tagged OK, including unknown ones such as
                        // LOGIN, so any user name and password are accepted. SELECT's completion
                        // marks the inbox read-write.
                        Write(words[0] + (command == "SELECT" ? " OK [READ-WRITE] done" : " OK done"));
                    }
                    // Returns only after the tagged OK for LOGOUT has been written; the using
                    // blocks then close the connection.
                    if (command == "LOGOUT") return;
                }
            }
        }

        public void Dispose()
        {
            // Ends the accept loop; a session that is already open runs on until its client
            // leaves.
            _listener.Stop();
        }
    }

    /// <summary>
    /// The served API (sites/eDocument.Api) with its case mailbox (the eDocument.Api.Case.Imap settings: the Mailbox
    /// above, fetched every five seconds) and its data deletion on, on a database holding a customer with a delete
    /// profile (drafts go an hour after they were saved), two old drafts, a recent draft and two submitted instances
    /// that are cases.
    /// </summary>
    public sealed class ApiJobsSite : IDisposable
    {
        /// <summary>
        /// A new folder for each fixture, ending in a slash because the paths below are built by
        /// concatenation.
        /// </summary>
        public readonly string Files = Path.Combine(Path.GetTempPath(), "jobs-" + Guid.NewGuid().ToString("N")) + "/";
        public readonly string ConnectionString = StandIn.CreateDatabase("eDocument.sql", "dal.sql", "procedures/*.sql");
        public readonly Guid[] OldDrafts = { Guid.NewGuid(), Guid.NewGuid() };
        public readonly Guid RecentDraft = Guid.NewGuid();
        public readonly Dictionary<string, Guid> Cases = new Dictionary<string, Guid> { ["ABCDEF"] = Guid.NewGuid(), ["GHIJKL"] = Guid.NewGuid() };
        public readonly Mailbox Mailbox = new Mailbox();
        public readonly Site Site;

        public ApiJobsSite()
        {
            // Each draft's core model is a file under CoreModel named by the instance id; the
            // deletion test checks that the file goes along with its instance.
            Directory.CreateDirectory(Files + "CoreModel");
            using (var db = new PriroroContext(ConnectionString))
            {
                Guid customer = Guid.NewGuid(), template = Guid.NewGuid(), version = Guid.NewGuid();
                db.Customers.Add(new Customer { Id = customer, Username = "kommune", Name = "Kommunen", CreatedOn = DateTime.Now });
                // Sixty minutes for saved, submitted and anonymous instances. The drafts saved
                // three hours ago are past it; the one saved ten minutes ago is not.
                db.DeleteProfiles.Add(new DeleteProfile { Id = Guid.NewGuid(), CustomerId = customer, CreatedOn = DateTime.Now, LoggedIn_DeleteSaved = 60, LoggedIn_DeleteSubmitted = 60, Anonymous_DeleteSubmitted = 60 });
                db.Templates.Add(new Template { Id = template, Name = "Byggesak", FormId = "F1", CustomerId = customer, CurrentVersionId = version, CreatedOn = DateTime.Now });
                db.TemplateVersions.Add(new TemplateVersion { Id = version, TemplateId = template, Version = 1, CreatedOn = DateTime.Now });
                // Pairs each draft id with its saved time: three hours ago for the two old drafts,
                // ten minutes ago for the recent one.
                foreach (var (id, saved) in OldDrafts.Select(d => (d, DateTime.Now.AddHours(-3))).Append((RecentDraft, DateTime.Now.AddMinutes(-10))))
                {
                    // RefId is the first six hex digits of the instance id.
                    db.Instances.Add(new Instance { Id = id, TemplateVersionId = version, CustomerId = customer, RefId = id.ToString("N").Substring(0, 6), IsSaved = true, CreatedOn = saved, SavedOn = saved });
                    File.WriteAllText(Files + "CoreModel/" + id, "{}");
                }
                foreach (var refId in Cases.Keys)
                {
                    var instance = Guid.NewGuid();
                    // Submitted three days ago, so by age alone they are past the sixty-minute
                    // profile; the deletion test expects them kept because they belong to a
                    // workflow.
                    db.Instances.Add(new Instance { Id = instance, TemplateVersionId = version, CustomerId = customer, RefId = refId, IsSubmitted = true, CreatedOn = DateTime.Now.AddDays(-3), SubmittedOn = DateTime.Now.AddDays(-3) });
                    // The case id is what the fetcher test looks up through the code in a reply's
                    // subject.
                    db.Cases.Add(new Case { Id = Cases[refId], InstanceId = instance, WorkflowId = Guid.NewGuid(), FlowStatusId = Guid.NewGuid(), CreatedOn = DateTime.Now.AddDays(-3), Title = "Byggesak" });
                }
                db.SaveChanges();
            }
            // Edits the site's configuration before it starts. Existing IMAP and deletion settings
            // are removed first, so the added ones are the only ones present.
            Site = Site.Api(ConnectionString, Files, config =>
            {
                var settings = config.Descendants("appSettings").Single();
                settings.Elements("add").Where(e => ((string)e.Attribute("key")).StartsWith("eDocument.Api.Case.Imap.") || (string)e.Attribute("key") == "eDocument.Api.DataDeletion.IsActive").Remove();
                // Points the fetcher at the Mailbox above without TLS; the credentials are never
                // checked, because the Mailbox accepts any log-in.
                foreach (var (key, value) in new[] { ("Host", "127.0.0.1"), ("Port", Mailbox.Port.ToString()), ("UseSsl", "false"), ("Username", "sak"), ("Password", "hemmelig"), ("CronSchedule", "0/5 * * * * ?") })
                    settings.Add(new XElement("add", new XAttribute("key", "eDocument.Api.Case.Imap." + key), new XAttribute("value", value)));
                // Turns the data deletion on; the deletion test relies on the run made at the
                // API's start.
                settings.Add(new XElement("add", new XAttribute("key", "eDocument.Api.DataDeletion.IsActive"), new XAttribute("value", "true")));
            });
        }

        /// <summary>Waits (up to a minute) until the database shows what the condition looks for.</summary>
        public void WaitFor(Func<PriroroContext, bool> condition)
        {
            // Polls once a second with a fresh context each time, so rows written by the site are
            // read anew. After a minute it returns without failing, and the caller's asserts then
            // report what is missing.
            for (var waited = Stopwatch.StartNew(); ; Thread.Sleep(1000))
                using (var db = new PriroroContext(ConnectionString))
                    if (condition(db) || waited.Elapsed > TimeSpan.FromMinutes(1)) return;
        }

        public void Dispose()
        {
            Site.Dispose();
            Mailbox.Dispose();
            // Removes the temporary folder along with everything the site wrote under it.
            if (Directory.Exists(Files)) Directory.Delete(Files, true);
        }
    }

    /// <summary>The API's scheduled jobs as its start schedules them: the case-message fetcher and the data deletion.</summary>
    public class ApiJobsTests : IClassFixture<ApiJobsSite>
    {
        private readonly ApiJobsSite _api;

        public ApiJobsTests(ApiJobsSite api)
        {
            _api = api;
        }

        [Fact]
        public void The_case_message_fetcher_takes_each_reply_into_its_case_without_the_quoted_mail_and_leaves_a_mail_without_a_case_code()
        {
            // The mails come after the API's start, on the fetcher's later runs.
            _api.Mailbox.Add("Re: Byggesak [ABCDEF]", "Tegningene kommer i morgen.\r\n\r\n-----Original Message-----\r\nFrom: saksbehandler");
            _api.Mailbox.Add("SV: Byggesak [GHIJKL]", "Takk, vi trekker soknaden.\r\n\r\n-----Opprinnelig melding-----\r\nFra: saksbehandler");
            _api.Mailbox.Add("Nyhetsbrev", "Ingen sak her.");

            // Two messages, one for each case; the newsletter has no bracketed case code and must
            // not become a third.
            _api.WaitFor(db => db.CaseMessages.Count() == 2);

            using (var db = new PriroroContext(_api.ConnectionString))
            {
                // Keyed by case id, which works only while each case has a single message; a
                // second message would make ToDictionary throw.
                var messages = db.CaseMessages.ToDictionary(m => m.CaseId, m => m.Message);
                // Only the text above the quoted-mail separator is kept, without the blank lines
                // before it.
                Assert.Equal("Tegningene kommer i morgen.", messages[_api.Cases["ABCDEF"]]);
                Assert.Equal("Takk, vi trekker soknaden.", messages[_api.Cases["GHIJKL"]]);
            }
            // The fetcher expunged the two replies it took, leaving the newsletter as the only
            // mail.
            lock (_api.Mailbox.Mails)
                Assert.Contains("Subject: Nyhetsbrev", Assert.Single(_api.Mailbox.Mails).Mail);
        }

        [Fact]
        public void A_reply_without_a_plain_text_body_stays_in_the_mailbox_and_is_not_taken_as_an_empty_message()
        {
            // An HTML-only reply to a known case: it must not be stored as a null message, and it
            // must stay in the mailbox.
            _api.Mailbox.Add("Re: Byggesak [ABCDEF]", "<p>Se vedlegg.</p>", "text/html");
            _api.Mailbox.Add("Re: Byggesak [ABCDEF]", "Vedlegget kommer.");
            try
            {
                // The plain reply after it shows that a run has read the HTML one.
                _api.WaitFor(db => db.CaseMessages.Any(m => m.Message == "Vedlegget kommer."));

                using (var db = new PriroroContext(_api.ConnectionString))
                {
                    Assert.Contains(db.CaseMessages.ToList(), m => m.Message == "Vedlegget kommer.");
                    // No null message means the HTML body was not turned into an empty case
                    // message.
                    Assert.DoesNotContain(db.CaseMessages.ToList(), m => m.Message == null);
                }
                lock (_api.Mailbox.Mails)
                    Assert.Contains(_api.Mailbox.Mails, m => m.Mail.Contains("<p>Se vedlegg.</p>"));
            }
            finally
            {
                // The other case of this class counts the case messages and the mails.
                lock (_api.Mailbox.Mails)
                    _api.Mailbox.Mails.RemoveAll(m => m.Mail.Contains("<p>Se vedlegg.</p>"));
                // Any null message is removed as well, so the counting test sees only its own two
                // messages.
                using (var db = new PriroroContext(_api.ConnectionString))
                {
                    db.CaseMessages.RemoveRange(db.CaseMessages.Where(m => m.Message == null || m.Message == "Vedlegget kommer."));
                    db.SaveChanges();
                }
            }
        }

        [Fact]
        public void The_deletion_at_start_deletes_the_drafts_past_their_profile_and_keeps_a_recent_draft_and_the_cases_instances()
        {
            // Waits until both old drafts are gone, since the deletion run at start may finish
            // after the fixture is built.
            _api.WaitFor(db => !db.Instances.Any(i => _api.OldDrafts.Contains(i.Id)));

            using (var db = new PriroroContext(_api.ConnectionString))
            {
                Assert.Empty(db.Instances.Where(i => _api.OldDrafts.Contains(i.Id)));
                Assert.False(File.Exists(_api.Files + "CoreModel/" + _api.OldDrafts[0]));
                Assert.Equal(4 /* TimeoutForSavedInstanceNotElapsed */, db.Instances.Single(i => i.Id == _api.RecentDraft).NotDeletedReasonCode);
                // The recent draft's core-model file survives along with its instance.
                Assert.True(File.Exists(_api.Files + "CoreModel/" + _api.RecentDraft));
                // The case instances stay with reason 0 even though their age is past the profile.
                foreach (var refId in _api.Cases.Keys)
                    Assert.Equal(0 /* IsPartOfWorkflow */, db.Instances.Single(i => i.RefId == refId).NotDeletedReasonCode);
            }
        }
    }
}
