/*
 * Drives the SIF client for Public 360 against a local HttpListener that answers four requests in
 * order with canned JSON and records each request's path, query and parsed body. The main test
 * chains the calls as the archive action does: the case number from CreateCase and the file
 * reference from UploadFile feed into CreateDocument, and a fourth call meets an unsuccessful
 * reply. A second test checks CreateCaseRequest.ToJson on its own, with no server.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using eDocument.Public360;
using Newtonsoft.Json.Linq;
using Xunit;

namespace eDocument.Tests.Integrations
{
    public class P360Tests
    {
        /// <summary>
        /// Binds port 0 on loopback to get a port the OS considers free, then releases it for the
        /// HttpListener to claim.
        /// </summary>
        private static int FreePort()
        {
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        // What the archive action sends to P360: a case, the PDF uploaded, then a document in the case
        // that refers to the uploaded file. A reply that is not successful is an error.
        [Fact]
        public async Task Sif_client_creates_the_case_uploads_the_file_and_files_the_document()
        {
            int port = FreePort();
            var sif = new HttpListener();
            sif.Prefixes.Add("http://127.0.0.1:" + port + "/");
            sif.Start();
            var requests = new List<(string Path, string Query, JObject Body)>();
            var server = Task.Run(() =>
            {
                // One answer per call, in call order: CreateCase, UploadFile, CreateDocument, then
                // the CreateDocument that is refused.
                foreach (string answer in new[]
                {
                    "{\"Successful\":true,\"Recno\":\"200\",\"CaseNumber\":\"24/00012\"}",
                    "{\"Successful\":true,\"FileReference\":\"f-77\"}",
                    "{\"Successful\":true,\"Recno\":\"300\",\"DocumentNumber\":\"24/00012-1\"}",
                    "{\"Successful\":false,\"ErrorMessage\":\"Unknown case\"}"
                })
                {
                    var ctx = sif.GetContext();
                    // Every request body is parsed as JSON here. A body that is not JSON throws,
                    // which ends the loop and leaves later calls unanswered.
                    requests.Add((ctx.Request.Url.AbsolutePath, ctx.Request.Url.Query, JObject.Parse(new StreamReader(ctx.Request.InputStream).ReadToEnd())));
                    byte[] bytes = Encoding.UTF8.GetBytes(answer);
                    ctx.Response.ContentType = "application/json";
                    ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
                    ctx.Response.Close();
                }
            });
            try
            {
                // The key given here travels as the authkey query parameter on each call, as the
                // Query assertion shows.
                ISifService service = new SifService("http://127.0.0.1:" + port, "key-1");

                CreateCaseResponse createdCase = await service.CreateCase(new CreateCaseRequest
                {
                    Title = "Søknad om byggetillatelse",
                    Type = "Sak",
                    ExternalId = "ref-9",
                    ExternalIdType = "eDocument",
                    ArchiveCodes = new[] { new ClassCode { Sort = "1", ArchiveType = "GBNR", ArchiveCode = "12/34" } }
                });
                UploadFileResponse uploaded = await service.UploadFile(new UploadFileRequest(new byte[] { 37, 80, 68, 70 }, "soknad", "pdf"));
                // The case number and the file reference come from the two earlier replies, so the
                // assertions on the third request only pass if those replies were read into the
                // response objects.
                DocumentOperationResponse document = await service.CreateDocument(new CreateDocumentRequest("Søknad", "Dokument inn", "J", createdCase.CaseNumber, "506", "saksbeh",
                    new[] { new eDocument.Public360.File { Title = "soknad", Format = "pdf", UploadedFileReference = uploaded.FileReference, RelationType = "H", Status = "F" } }));
                // The fourth reply has Successful set to false. The client turns it into an
                // Exception whose message carries the reply's ErrorMessage.
                var refused = await Assert.ThrowsAsync<Exception>(() => service.CreateDocument(new CreateDocumentRequest("x", "y", "J", "24/99999", "506", "saksbeh")));
                // All four requests must have been served before the recorded list is inspected.
                Assert.True(server.Wait(5000));

                Assert.Equal("24/00012", createdCase.CaseNumber);
                Assert.Equal("24/00012-1", document.DocumentNumber);
                Assert.Contains("Unknown case", refused.Message);

                Assert.EndsWith("/CaseService/CreateCase", requests[0].Path);
                Assert.Equal("?authkey=key-1", requests[0].Query);
                // Request bodies wrap their fields in a parameter object, and ExternalId is nested
                // as an object with an Id.
                JToken caseParameter = requests[0].Body["parameter"];
                Assert.Equal("Søknad om byggetillatelse", (string)caseParameter["Title"]);
                Assert.Equal("Sak", (string)caseParameter["CaseType"]);
                Assert.Equal("ref-9", (string)caseParameter["ExternalId"]["Id"]);
                Assert.Equal("12/34", (string)caseParameter["ArchiveCodes"][0]["ArchiveCode"]);

                Assert.EndsWith("/FileService/Upload", requests[1].Path);
                Assert.Equal("JVBERg==", (string)requests[1].Body["parameter"]["FileData"]);

                Assert.EndsWith("/DocumentService/CreateDocument", requests[2].Path);
                JToken documentParameter = requests[2].Body["parameter"];
                Assert.Equal("24/00012", (string)documentParameter["CaseNumber"]);
                Assert.Equal("f-77", (string)documentParameter["Files"][0]["UploadedFileReference"]);
            }
            finally
            {
                sif.Close();
            }
        }

        [Fact]
        public void A_case_request_carries_the_responsible_persons_email()
        {
            // ToJson builds the same parameter wrapper that is sent to CreateCase, so it can be
            // checked without a listener.
            JObject request = new CreateCaseRequest { Title = "Søknad om byggetillatelse", ResponsiblePersonEmail = "saksbehandler@kommune.no" }.ToJson();

            Assert.Equal("saksbehandler@kommune.no", (string)request["parameter"]["ResponsiblePersonEmail"]);
        }
    }
}
