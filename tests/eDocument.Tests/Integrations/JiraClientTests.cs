/*
 * Checks the issue-service SOAP client against a local HTTP listener. Login returns a token, and
 * createIssue sends that token with the issue and reads back the created key. The listener serves
 * exactly two requests on a background task and answers each one by whether its body mentions
 * login. It keeps the create request's body so the test can look for the values that body should
 * carry.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using eDocument.Server.Jira;
using Xunit;

namespace eDocument.Tests.Integrations
{
    public class JiraClientTests
    {
        /// <summary>
        /// Binds port 0 so the system picks an unused loopback port, then releases it for the
        /// listener.
        /// </summary>
        private static int FreePort()
        {
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        /// <summary>
        /// Wraps a response element in a SOAP envelope that declares the xsd and xsi prefixes used
        /// by the type attributes in the responses.
        /// </summary>
        private static string Envelope(string body) =>
            "<soapenv:Envelope xmlns:soapenv='http://schemas.xmlsoap.org/soap/envelope/' xmlns:xsd='http://www.w3.org/2001/XMLSchema' " +
            "xmlns:xsi='http://www.w3.org/2001/XMLSchema-instance'><soapenv:Body>" + body + "</soapenv:Body></soapenv:Envelope>";

        // What the JIRA appender does on an aborted process: log in, then create an issue with the token.
        [Fact]
        public void Client_logs_in_and_creates_an_issue_with_the_token()
        {
            int port = FreePort();
            var listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            string createRequest = null;
            var server = Task.Run(() =>
            {
                // Serves two requests, login first and then createIssue. A third call from the
                // client would find nothing answering.
                for (int i = 0; i < 2; i++)
                {
                    var ctx = listener.GetContext();
                    string request = new StreamReader(ctx.Request.InputStream).ReadToEnd();
                    string answer;
                    // Requests are told apart by the word login, which the create request's body
                    // must not contain.
                    if (request.Contains("login"))
                        answer = "<ns1:loginResponse soapenv:encodingStyle='http://schemas.xmlsoap.org/soap/encoding/' xmlns:ns1='https://tracker.example/jira/rpc/soap/jirasoapservice-v2'>" +
                                 "<loginReturn xsi:type='xsd:string'>tok-42</loginReturn></ns1:loginResponse>";
                    else
                    {
                        // Kept for the assertions, and read only after server.Wait, once the task
                        // has finished writing it.
                        createRequest = request;
                        answer = "<ns1:createIssueResponse soapenv:encodingStyle='http://schemas.xmlsoap.org/soap/encoding/' xmlns:ns1='https://tracker.example/jira/rpc/soap/jirasoapservice-v2'>" +
                                 "<createIssueReturn xsi:type='ns2:RemoteIssue' xmlns:ns2='http://beans.soap.rpc.jira.atlassian.com'>" +
                                 "<key xsi:type='xsd:string'>EDOC-7</key><summary xsi:type='xsd:string'>Kommune - feilet</summary></createIssueReturn></ns1:createIssueResponse>";
                    }
                    byte[] bytes = Encoding.UTF8.GetBytes(Envelope(answer));
                    ctx.Response.ContentType = "text/xml; charset=utf-8";
                    ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
                    ctx.Response.Close();
                }
            });
            try
            {
                // Only host and port matter, because the listener's prefix accepts any path under
                // the root.
                var service = new JiraSoapServiceService { Url = "http://127.0.0.1:" + port + "/rpc/soap/jirasoapservice-v2?wsdl" };
                string token = service.login("jira", "secret");
                var created = service.createIssue(token, new RemoteIssue
                {
                    project = "EDOC",
                    summary = "Kommune - feilet",
                    duedate = new DateTime(2024, 5, 1),
                    components = new[] { new RemoteComponent { id = "10010" } },
                    customFieldValues = new[] { new RemoteCustomFieldValue { customfieldId = "customfield_10100", values = new[] { "abc" } } }
                });
                // The wait must come before createRequest is read, since the server task sets it.
                Assert.True(server.Wait(5000));

                Assert.Equal("tok-42", token);
                Assert.Equal("EDOC-7", created.key);
                // The token and each value set on the issue must appear as element text in the
                // create request: the token, the project, the custom field id and the component
                // id.
                Assert.Contains(">tok-42<", createRequest);
                Assert.Contains(">EDOC<", createRequest);
                Assert.Contains(">customfield_10100<", createRequest);
                Assert.Contains(">10010<", createRequest);
            }
            finally
            {
                // Runs even when an assertion fails, so the port is released.
                listener.Close();
            }
        }
    }
}
