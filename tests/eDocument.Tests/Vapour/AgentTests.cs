/*
 * Runs the real agent program as a separate Mono process against a shared HubSite fixture and
 * checks what it does from outside. Agent copies the built program to a temporary folder, rewrites
 * four keyed entries in its config to point at the hub, API and vault, and starts it. It gathers
 * stdout and stderr for failure messages, and Dispose kills the process if needed before deleting
 * the copy. The tests watch the hub's connection record, the vault's listener and the API log to
 * see what the agent did.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using System.Xml.Linq;
using eDocument.Tests.SqlServer;
using Xunit;

namespace eDocument.Tests.Vapour
{
    /// <summary>The agent's program (bin/belbeVex.Vapour) run under Mono from a copy with its config pointed at the hub's site.</summary>
    internal sealed class Agent : IDisposable
    {
        /// <summary>
        /// A guid in the name gives each agent its own folder, so repeated runs never share a copy
        /// or its files.
        /// </summary>
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "vapour-" + Guid.NewGuid().ToString("N"));
        private readonly Process _process;
        private readonly StringBuilder _output = new StringBuilder();

        public Agent(string token, string apiUrl, string vaultUrl)
        {
            // Only the files directly in the build folder are copied, not subfolders.
            var source = Path.Combine(StandIn.Root, "bin", "belbeVex.Vapour", "Debug");
            Directory.CreateDirectory(_folder);
            foreach (var file in Directory.GetFiles(source))
                File.Copy(file, Path.Combine(_folder, Path.GetFileName(file)));
            var configFile = Path.Combine(_folder, "belbeVex.Vapour.exe.config");
            var config = XDocument.Load(configFile);
            // Single throws when a key is missing or repeated, so a changed config layout fails
            // here instead of starting the agent with its old values.
            void Set(string key, string value) => config.Descendants("add").Single(e => (string)e.Attribute("key") == key).SetAttributeValue("value", value);
            Set("token", token);
            Set("apiUrl", apiUrl);
            Set("vaultUrl", vaultUrl);
            // The agent's working files land inside the temporary folder, so Dispose removes them
            // too.
            Set("basePath", Path.Combine(_folder, "files"));
            config.Save(configFile);

            // Redirecting both streams requires UseShellExecute to be false.
            var start = new ProcessStartInfo("mono", "belbeVex.Vapour.exe")
            {
                WorkingDirectory = _folder, UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true
            };
            _process = Process.Start(start);
            // The handlers run on other threads, so they and Output take the same lock on the
            // builder.
            _process.OutputDataReceived += (s, e) => { lock (_output) _output.AppendLine(e.Data); };
            _process.ErrorDataReceived += (s, e) => { lock (_output) _output.AppendLine(e.Data); };
            // Reading begins only after both handlers are attached, so no early line is lost.
            _process.BeginOutputReadLine();
            _process.BeginErrorReadLine();
        }

        public string Output
        {
            get { lock (_output) return _output.ToString(); }
        }

        /// <summary>
        /// False when the timeout passes with the process still running.
        /// </summary>
        public bool WaitForExit(TimeSpan timeout) => _process.WaitForExit((int)timeout.TotalMilliseconds);

        public int ExitCode => _process.ExitCode;

        /// <summary>
        /// The wait after Kill lets the process release its files before the folder is deleted.
        /// </summary>
        public void Dispose()
        {
            if (!_process.HasExited) _process.Kill();
            _process.WaitForExit();
            Directory.Delete(_folder, true);
        }
    }

    public class AgentTests : IClassFixture<HubSite>
    {
        /// <summary>
        /// One limit for every wait in these tests: connection, download, rejection and exit.
        /// </summary>
        private static readonly TimeSpan Timeout = TimeSpan.FromSeconds(60);
        private readonly HubSite _hub;

        public AgentTests(HubSite hub)
        {
            _hub = hub;
        }

        // The agent connects to the hub named by its config with its token, and the hub records the connection with the
        // agent's description; a delivery the hub then hands it is fetched from the vault with the delivery's bundle
        // token and the agent's tokens, and, the vault refusing it, rejected at the API with the reason.
        [Fact]
        public void The_agent_connects_and_takes_a_delivery_from_the_hub()
        {
            var vaultToken = Guid.NewGuid().ToString();
            // The agent's token is the hub's API token and a new vault token joined by a dot, and
            // the vault request below must carry the two halves in separate headers.
            using (var agent = new Agent(_hub.ApiToken + "." + vaultToken, _hub.Site.Url, _hub.VaultUrl))
            {
                // Null when no connection arrived in time, and the output of both processes then
                // goes into the failure message.
                var client = _hub.WaitForConnection(Timeout);
                Assert.True(client != null, agent.Output + _hub.Site.Output);
                Assert.Contains("\"apiUrl\":\"" + _hub.Site.Url + "\"", client.ConnectedClientInfo);

                var deliveryId = Guid.NewGuid();
                // The vault listener is asked for its next request before the delivery starts, so
                // the agent's download cannot arrive unobserved.
                var download = _hub.Vault.GetContextAsync();
                var delivered = _hub.Site.Get("deliver?deliveryId=" + deliveryId + "&connectionId=" + client.ConnectionId, out var status);
                Assert.True(delivered == "delivered", status + delivered + agent.Output + _hub.Site.Output);
                Assert.True(download.Wait(Timeout), agent.Output);
                var request = download.Result.Request;
                Assert.Equal("/vapour/bundles/download", request.Url.AbsolutePath);
                Assert.Equal(deliveryId.ToString(), request.Headers["X-priroro-bundleToken"]);
                Assert.Equal(_hub.ApiToken, request.Headers["X-priroro-apiToken"]);
                Assert.Equal(vaultToken, request.Headers["X-priroro-vaultToken"]);
                // Answering 404 makes the download fail, and the lines below expect that to end in
                // a rejection at the API.
                download.Result.Response.StatusCode = 404;
                download.Result.Response.Close();

                // Polls the API log every half second until a reject shows up or the minute is
                // over; the asserts then say which.
                for (var end = DateTime.UtcNow + Timeout; !_hub.ApiLog.Contains("/reject") && DateTime.UtcNow < end;) Task.Delay(500).Wait();
                Assert.Contains("POST /vapour/pendingProcesses/" + deliveryId + "/reject?isPending=False", _hub.ApiLog);
                Assert.Contains("Failed to DownloadBundle", _hub.ApiLog);
            }
        }

        // A token the hub does not know: the hub tells the agent, which stops and ends.
        [Fact]
        public void An_agent_with_an_unknown_token_is_told_and_ends()
        {
            // Both halves are new guids, so the hub knows neither of them.
            using (var agent = new Agent(Guid.NewGuid() + "." + Guid.NewGuid(), _hub.Site.Url, _hub.VaultUrl))
            {
                Assert.True(agent.WaitForExit(Timeout), agent.Output + _hub.Site.Output);
                // Exit code 0: being told the token is invalid is an orderly end, not a crash.
                Assert.Equal(0, agent.ExitCode);
                Assert.Contains("Invalid API token", agent.Output);
            }
        }
    }
}
