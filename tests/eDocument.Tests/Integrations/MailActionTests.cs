/*
 * Runs the mail send action against a loopback SMTP receiver and reads back what arrived. Each
 * test builds a one-page form and model and wraps them in an ActionContext whose customer email
 * address is the expected sender. It then calls InitAsync, optionally ProcessItemAsync with a PDF
 * item, and ExecuteAsync, in that order. SmtpReceiver serves a single connection on a background
 * task. The tests wait on that task before reading the recipients and raw DATA it captured, and
 * parse that data with MimeKit. The last test calls GetReplacedText directly, with no SMTP
 * traffic.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using eDocument.Controls;
using eDocument.Core.Actions;
using eDocument.Core.Fluent;
using eDocument.Core.Model;
using eDocument.DOM;
using eDocument.Integration.Mail;
using MimeKit;
using Xunit;
using Assert = Xunit.Assert;
using TextBox = eDocument.Controls.TextBox;
using Path = System.IO.Path;

namespace eDocument.Tests.Integrations
{
    public class MailActionTests
    {
        // A bare SMTP receiver on 127.0.0.1: takes one message and hands back the envelope and data.
        private sealed class SmtpReceiver
        {
            /// <summary>
            /// Port 0 lets the system pick a free port. Port reads it from LocalEndpoint, so it
            /// only holds the real port after Start has run, which both tests do before building
            /// the action.
            /// </summary>
            private readonly TcpListener _listener = new TcpListener(IPAddress.Loopback, 0);
            /// <summary>
            /// Filled by the receiver task in RCPT TO order; the tests read it only after that task
            /// has finished.
            /// </summary>
            public readonly List<string> Recipients = new List<string>();
            public string Data;
            public int Port => ((IPEndPoint)_listener.LocalEndpoint).Port;

            public Task Start()
            {
                _listener.Start();
                // Accepts exactly one client, so each SmtpReceiver takes one message. The returned
                // task ends after QUIT or when the client closes the connection, then stops the
                // listener.
                return Task.Run(() =>
                {
                    using (TcpClient client = _listener.AcceptTcpClient())
                    using (var stream = client.GetStream())
                    using (var reader = new StreamReader(stream, Encoding.ASCII))
                    using (var writer = new StreamWriter(stream, Encoding.ASCII) { NewLine = "\r\n", AutoFlush = true })
                    {
                        writer.WriteLine("220 localhost ready");
                        string line;
                        while ((line = reader.ReadLine()) != null)
                        {
                            string command = line.ToUpperInvariant();
                            // Commands are matched upper-cased, so the client's casing does not
                            // matter. Anything not recognised still gets 250 so the dialogue
                            // carries on. For RCPT TO, the address is the text after '<' with the
                            // trailing '>' trimmed, so 'RCPT TO:<x>' stores 'x'.
                            if (command.StartsWith("EHLO") || command.StartsWith("HELO")) writer.WriteLine("250 localhost");
                            else if (command.StartsWith("MAIL FROM")) writer.WriteLine("250 OK");
                            else if (command.StartsWith("RCPT TO")) { Recipients.Add(line.Substring(line.IndexOf('<') + 1).TrimEnd('>')); writer.WriteLine("250 OK"); }
                            else if (command == "DATA")
                            {
                                writer.WriteLine("354 go ahead");
                                // Collects DATA lines until a line holding only a dot. It undoes
                                // dot-stuffing (a line sent as '..x' is kept as '.x') and restores
                                // the CRLF that ReadLine strips, so MimeKit sees the message as
                                // sent.
                                var data = new StringBuilder();
                                while ((line = reader.ReadLine()) != ".") data.Append(line.StartsWith("..") ? line.Substring(1) : line).Append("\r\n");
                                // Set before the 250 reply; the test reads it only after the task
                                // has completed.
                                Data = data.ToString();
                                writer.WriteLine("250 queued");
                            }
                            else if (command == "QUIT") { writer.WriteLine("221 bye"); break; }
                            else writer.WriteLine("250 OK");
                        }
                    }
                    // Reached after QUIT or end of stream; stopping releases the port.
                    _listener.Stop();
                });
            }
        }

        // The mail action as a process runs it: resolve recipients and sender, attach the instance's
        // PDF, send it over SMTP.
        [Fact]
        public async Task Mail_action_sends_the_instance_pdf_to_the_recipients()
        {
            priroRo form;
            TextBox name;
            // The builder hands back the form and its text field through out parameters, which the
            // model and context below use.
            new FormBuilder(FormBuilder.ModelIdentifier.FieldName).Form(out form).Page("soknad", "Søknad").Field("name", out name);
            name.Caption = "Navn";
            var model = new ModelBuilder().SetValue(name, "Kari Nordmann").Model;
            model.ReferenceNumber = "AB12-34";
            model.AttachmentRepository = new InMemoryAttachmentRepository();
            // The customer's email address is what the test later expects as the single From
            // mailbox.
            var consumer = new eDocument.Model.Customer { EmailAddress = "skjema@kommune.test" };
            var context = new ActionContext(model, form, consumer, true, null, null, "test");

            // Sets the font folder before the PDF item renders. Load must succeed so that GetData
            // can supply the bytes compared at the end.
            Core.FormEngineTests.UseFontFolder();
            var pdf = new PdfResponseItem();
            Assert.True(pdf.Load(context).IsSuccess);

            var smtp = new SmtpReceiver();
            Task server = smtp.Start();
            // To holds two recipients separated by a semicolon, which the receiver must see as two
            // RCPT TO commands in this order. Port comes from the already started receiver.
            var action = new MailSendAction
            {
                To = "kari@example.test;ola@example.test",
                Subject = "Kvittering",
                Body = "Takk for søknaden.",
                SmtpServer = "127.0.0.1",
                Port = smtp.Port
            };

            // Init, then ProcessItem with the PDF, then Execute is the order the test drives. The
            // attachment comes from the processed item, and the exchange must be complete once
            // Execute has returned.
            Result init = await action.InitAsync(context);
            Assert.True(init.IsSuccess, init.Message);
            Assert.True((await action.ProcessItemAsync(pdf, context)).IsSuccess);
            Result sent = await action.ExecuteAsync(context);
            Assert.True(sent.IsSuccess, sent.Message);
            // Waiting for the receiver task ensures the whole dialogue up to QUIT is done and its
            // fields are set before they are read. Five seconds bounds a hang.
            Assert.True(server.Wait(5000));

            Assert.Equal(new[] { "kari@example.test", "ola@example.test" }, smtp.Recipients);
            // The raw data is parsed again as a MIME message; ASCII bytes are enough because the
            // receiver read the stream as ASCII.
            MimeMessage message = MimeMessage.Load(new MemoryStream(Encoding.ASCII.GetBytes(smtp.Data)));
            Assert.Equal("skjema@kommune.test", message.From.Mailboxes.Single().Address);
            Assert.Equal("Kvittering", message.Subject);
            MimePart attachment = message.Attachments.OfType<MimePart>().Single();
            Assert.Equal("application/pdf", attachment.ContentType.MimeType);
            var content = new MemoryStream();
            // DecodeTo undoes the attachment's transfer encoding, so the comparison is against the
            // raw PDF bytes of the same item.
            attachment.Content.DecodeTo(content);
            Assert.Equal(pdf.GetData(context), content.ToArray());
        }

        // A mail action with no subject sends the mail all the same, its text in UTF-8.
        [Fact]
        public async Task Mail_action_without_a_subject_sends_the_mail()
        {
            priroRo form;
            TextBox name;
            new FormBuilder(FormBuilder.ModelIdentifier.FieldName).Form(out form).Page("soknad", "Søknad").Field("name", out name);
            var model = new ModelBuilder().SetValue(name, "Kari Nordmann").Model;
            // Unlike the first test, no reference number, attachment repository or subject is set.
            var context = new ActionContext(model, form, new eDocument.Model.Customer { EmailAddress = "skjema@kommune.test" }, true, null, null, "test");
            var smtp = new SmtpReceiver();
            Task server = smtp.Start();
            var action = new MailSendAction { To = "kari@example.test", Body = "Takk for søknaden.", SmtpServer = "127.0.0.1", Port = smtp.Port };

            Assert.True((await action.InitAsync(context)).IsSuccess);
            // There is no ProcessItemAsync call, so the mail goes out with no PDF.
            Result sent = await action.ExecuteAsync(context);
            Assert.True(sent.IsSuccess, sent.Message);
            Assert.True(server.Wait(5000));

            // The receiver decoded the stream as ASCII, which turns any byte above 127 into '?'.
            // The body with its non-ASCII letter therefore matches only if the part came through a
            // 7-bit transfer encoding and MimeKit decodes it back using the utf-8 charset.
            TextPart body = MimeMessage.Load(new MemoryStream(Encoding.ASCII.GetBytes(smtp.Data))).BodyParts.OfType<TextPart>().Single();
            Assert.Equal("utf-8", body.ContentType.Charset);
            Assert.Equal("Takk for søknaden.", body.Text);
        }

        // The mail's texts take the form's values for their placeholders; an empty field gives
        // nothing, and a placeholder right after it is still filled.
        [Fact]
        public void A_placeholder_right_after_an_empty_field_is_filled()
        {
            priroRo form;
            TextBox title, name;
            new FormBuilder(FormBuilder.ModelIdentifier.FieldName).Form(out form).Page("soknad", "Søknad").Field("tittel", out title).Field("navn", out name);
            var model = new ModelBuilder().SetValue(name, "Kari Nordmann").Model;
            var context = new ActionContext(model, form, new eDocument.Model.Customer(), true, null, null, "test");

            // Trace: {tittel} has no value in the model and becomes empty, and {navn} right after
            // it is still filled. The result is the prefix followed directly by the name, with no
            // brace text left.
            Assert.Equal("Søknad fra Kari Nordmann", new MailSendAction().GetReplacedText("Søknad fra {tittel}{navn}", context));
        }
    }
}
