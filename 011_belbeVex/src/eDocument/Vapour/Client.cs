/*
 * Runs a background client that first starts a Quartz scheduler for the signing poll job and then
 * holds a SignalR hub connection to the configured API, retrying until it connects. Messages from
 * the server drive the client: "sendSignal" payloads go to the process executor, while the
 * invalid-token, already-connected and disconnected notices stop the client and raise OnStopped.
 * Each successful connection starts its own ping loop, which stops that connection when a ping
 * fails. The Closed handler then runs the connect loop again. The shared flag
 * _connectionStoppedByUs, set only by Stop, makes the ping loop, the Closed handler and the retry
 * loop exit.
 */
using Autofac;
using Autofac.Extras.Quartz;
using eDocument.Core.Actions;
using eDocument.Integration.DifiSignering;
using static eDocument.Integration.DifiSignering.SignPoller;
using Common.Logging;
using Microsoft.AspNet.SignalR;
using Microsoft.AspNet.SignalR.Client;
using Microsoft.AspNet.SignalR.Client.Transports;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;

namespace eDocument.Vapour
{
    public class Client
    {
        private static readonly ILog Log = LogManager.GetLogger<Client>();
        /// <summary>
        /// Replaced on every connection attempt. PingServer compares its captured connection with
        /// this field to tell whether it has been superseded.
        /// </summary>
        private HubConnection _hubConnection;
        /// <summary>
        /// Nothing in this class resets it, so after Stop the reconnect paths stay off.
        /// </summary>
        private bool _connectionStoppedByUs;
        private readonly CancellationToken _cancellationToken;
        private readonly IVapourApiClient _vapourApiClient;
        private readonly VapourEnvironment _vapourEnvironment;
        private readonly VapourConfigurationSettings _configurationSettings;
        private readonly ProcessExecutor _processExecutor;

        /// <summary>
        /// Raised only by StopAndRaiseStoppedEvent, after a server notice; a direct call to Stop
        /// does not raise it.
        /// </summary>
        public event Action OnStopped;
        
        public Client(IVapourApiClient vapourApiClient, VapourEnvironment vapourEnvironment, VapourConfigurationSettings configurationSettings, ProcessExecutor processExecutor)
        {
            _vapourApiClient = vapourApiClient;
            _vapourEnvironment = vapourEnvironment;
            _configurationSettings = configurationSettings;
            _processExecutor = processExecutor;

            LogVersion();
            LogAssemblies();
        }

        private void LogVersion()
        {
            if (Log.IsInfoEnabled)
            {
                var vapour = Assembly.GetExecutingAssembly();
                var information = vapour.GetCustomAttribute<AssemblyInformationalVersionAttribute>();
                // If the attribute is missing, the null-conditional logs an empty version rather
                // than throwing.
                Log.Info($"Version: {information?.InformationalVersion}");
            }
        }

        private static void LogAssemblies()
        {
            if (Log.IsInfoEnabled)
            {
                try
                {
                    var assemblies = AppDomain.CurrentDomain.GetAssemblies();
                    Log.Info("Loaded assemblies: ");
                    // Sorting by full name gives the same order in every run, which makes logs
                    // easy to compare.
                    foreach (var assembly in assemblies.OrderBy(x => x.FullName))
                    {
                        Log.Info($"\tAssembly {assembly.FullName}");
                    }
                }
                catch (Exception ex)
                {
                    // The failure is only logged, so construction of the client still completes.
                    Log.Error("Failed to log assembly versions: " + ex.Message);
                }
            }
        }

        /// <summary>
        /// Starts the scheduler and then waits until a first connection succeeds or Stop ends the
        /// retry loop. StartConnectionLoop catches its own exceptions, so the rethrow here mostly
        /// surfaces scheduler failures.
        /// </summary>
        public async Task Start()
        {
            Log.Info("Start()");
            try
            {
                StartScheduler();
                await StartConnectionLoop().ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                Log.Error(ex.Message, ex);
                throw;
            }
        }

#region Scheduler
        /// <summary>
        /// Builds a fresh Autofac container so the Quartz factory can resolve SignPoller with
        /// ConfigDifiSignCustomerRepository as its ICustomerRepository.
        /// </summary>
        private void StartScheduler()
        {
            Log.Debug($"Starting scheduler");
            var builder = new ContainerBuilder();
            builder.RegisterModule(new QuartzAutofacFactoryModule());
            builder.RegisterType<ConfigDifiSignCustomerRepository>().As<ICustomerRepository>();
            builder.RegisterType<SignPoller>().AsSelf();

            var container = builder.Build();
            var scheduler = container.Resolve<Quartz.IScheduler>();
            PortalSignScheduler.ScheduleJob(scheduler);
            // Blocks on the asynchronous start, so Start does not reach the connection loop until
            // the scheduler is running.
            scheduler.Start().GetAwaiter().GetResult();
            Log.Debug($"Started scheduler");
        }
#endregion

#region Connection
        /// <summary>
        /// Reports failure by returning false instead of throwing, because every exception is
        /// caught and logged as fatal.
        /// </summary>
        private async Task<bool> StartConnection()
        {
            Log.Info($"StartConnection()");

            var connected = false;
            try
            {
                // Timeouts are written to the process-wide GlobalHost configuration only when
                // configured, so a value set once persists across later attempts.
                if (_configurationSettings.ConnectionTimeoutSeconds != null)
                {
                    GlobalHost.Configuration.ConnectionTimeout = TimeSpan.FromSeconds(_configurationSettings.ConnectionTimeoutSeconds.Value);
                    Log.Debug($"GlobalHost.Configuration.ConnectionTimeout: {GlobalHost.Configuration.ConnectionTimeout.TotalSeconds} seconds.");
                }

                if (_configurationSettings.DisconnectTimeoutSeconds != null)
                {
                    GlobalHost.Configuration.DisconnectTimeout = TimeSpan.FromSeconds(_configurationSettings.DisconnectTimeoutSeconds.Value);
                    Log.Debug($"GlobalHost.Configuration.DisconnectTimeout: {GlobalHost.Configuration.DisconnectTimeout.TotalSeconds} seconds.");
                }

                _hubConnection = new HubConnection(_configurationSettings.ApiUrl) {TraceLevel = TraceLevels.All, TraceWriter = Console.Out};

                _hubConnection.Headers.Add("token", _configurationSettings.ApiToken);
                // The client info is serialized compactly because it travels as a single header
                // value.
                _hubConnection.Headers.Add("clientInfo", GetClientInfo().ToString(Formatting.None));

                var vapourHubProxy = _hubConnection.CreateHubProxy("VapourHub");
                // Handlers are registered before Start so that messages sent right after the
                // connection opens are not missed.
                vapourHubProxy.On<dynamic>("sendSignal", payload => HandleSignal(payload));
                vapourHubProxy.On("notifyInvalidToken", () => InvalidToken());
                vapourHubProxy.On("notifyAlreadyConnected", () => AlreadyConnected());
                vapourHubProxy.On("notifyDisconnected", () => Disconnected());

                // The automatic transport takes web sockets where the server offers them and falls back to
                // long polling where it does not.
                await _hubConnection.Start().ConfigureAwait(false);
                // The lifecycle handlers are attached only to a connection that reached Connected.
                // A failed attempt therefore never reaches HandleConnectionClosed; the retry loop
                // covers that case instead.
                if (IsHubConnected())
                {
                    connected = true;
                    _hubConnection.Error += HandleConnectionError;
                    _hubConnection.Closed += HandleConnectionClosed;
                    _hubConnection.Reconnecting += () => Log.Info("Reconnecting");
                    _hubConnection.Reconnected += HandleConnectionReconnected;

                    // Fire-and-forget: the async void loop runs alongside the connection without
                    // being awaited.
                    PingServer();
                }
            }
            catch (Exception ex)
            {
                Log.Fatal($"Failed to start connection: " + ex.Message, ex);
            }

            return connected;
        }

        /// <summary>
        /// Captures the current connection. After every PingIntervalSeconds (for example, every 30
        /// s), the loop returns quietly if that connection has been replaced or Stop was called,
        /// and it skips the ping while the connection is not Connected. A failed ping breaks out
        /// and stops the captured connection, which raises Closed and leads to StartConnectionLoop.
        /// </summary>
        private async void PingServer()
        {
            var connection = _hubConnection;
            while (true)
            {
                await Task.Delay(TimeSpan.FromSeconds(_configurationSettings.PingIntervalSeconds), _cancellationToken).ConfigureAwait(false);

                // This check comes after the delay, so a loop belonging to an old connection exits
                // at its next wake-up.
                if (connection != _hubConnection || _connectionStoppedByUs)
                {
                    return;
                }

                if (IsHubConnected())
                {
                    var isPingSuccessful = await _vapourApiClient.Ping(_hubConnection.ConnectionId).ConfigureAwait(false);
                    if (!isPingSuccessful)
                    {
                        break;
                    }
                }
                else
                {
                    Log.Debug($"IsHubConnected() == false, not pinging connection.");
                }
            }

            Log.Info($"Stopping connection, which will trigger start again.");
            // Stops the captured connection, not the field, so a newer connection is never stopped
            // by a stale loop.
            connection.Stop();
        }

        private bool IsHubConnected()
        {
            // Only Connected counts; Connecting, Reconnecting and Disconnected all return false.
            return _hubConnection.State == ConnectionState.Connected;
        }

        /// <summary>
        /// Produces the clientInfo header object with the sections machine, version, user,
        /// environment, config and assemblies.
        /// </summary>
        private JObject GetClientInfo()
        {
            var result = new JObject();
            result.Add(new JProperty("machine", new JObject(new JProperty($"MachineName", System.Environment.MachineName))));

            var assembly = Assembly.GetExecutingAssembly();
            var information = assembly.GetCustomAttribute<AssemblyInformationalVersionAttribute>();
            // When the attribute is missing, the whole "version" section is left out instead of
            // being sent as null.
            if (information != null)
            {
                result.Add(new JProperty("version", new JObject(new JProperty($"informational", information.InformationalVersion))));
            }

            result.Add(new JProperty("user", new JObject(
                new JProperty("UserDomainName", System.Environment.UserDomainName),
                new JProperty("UserName", _vapourEnvironment.Username)
                )));

            result.Add(new JProperty("environment", new JObject(
                new JProperty("CommandLine", System.Environment.CommandLine),
                new JProperty("CurrentDirectory", System.Environment.CurrentDirectory),
                new JProperty("ClrVersion", System.Environment.Version.ToString()),
                new JProperty("Is64BitOperatingSystem", System.Environment.Is64BitOperatingSystem),
                new JProperty("Is64BitProcess", System.Environment.Is64BitProcess),
                new JProperty("OSVersion", System.Environment.OSVersion.ToString())
                )));

            result.Add(new JProperty("config", new JObject(
                new JProperty("apiUrl", _configurationSettings.ApiUrl),
                new JProperty("vaultUrl", _configurationSettings.VaultUrl),
                new JProperty("basePath", _configurationSettings.BasePath),
                new JProperty("schedulerCron", _configurationSettings.SchedulerCron),
                new JProperty("reconnectAfterMinutes", _configurationSettings.ReconnectAfterMinutes),
                new JProperty("connectionTimeoutSeconds", _configurationSettings.ConnectionTimeoutSeconds),
                new JProperty("disconnectTimeoutSeconds", _configurationSettings.DisconnectTimeoutSeconds)
                )));

            var assemblies = new JArray();
            result.Add(new JProperty("assemblies", assemblies));

            try
            {
                var allAssemblies = AppDomain.CurrentDomain.GetAssemblies();

                foreach (var referenced in allAssemblies)
                {
                    assemblies.Add(referenced.FullName);
                }
            }
            catch (Exception ex)
            {
                // On failure, the array carries the error text in place of assembly names.
                assemblies.Add($"Failed to log assembly versions: " + ex.Message);
            }
            return result;
        }

        private async void HandleConnectionClosed()
        {
            // Stop sets the flag before stopping the connection, so a deliberate stop does not
            // trigger a reconnect here.
            if (_connectionStoppedByUs)
            {
                Log.Info("Connection closed. Connection was stopped by user. Not restarting connection.");
                return;
            }

            Log.Info("Connection closed. Trying to reconnect 'manually'.");
            await StartConnectionLoop().ConfigureAwait(false);
        }

        private void HandleConnectionReconnected()
        {
            Log.Info("Reconnected");
        }

        public void Stop()
        {
            Log.Info($"Stop()");
            // The flag must be set before the connection stops so that HandleConnectionClosed,
            // which Stop triggers, sees it.
            _connectionStoppedByUs = true;
            _hubConnection?.Stop();
            Log.Info($"Stopped");
        }
        
        /// <summary>
        /// Retries StartConnection until it succeeds or Stop is called, waiting
        /// ReconnectAfterMinutes between failures. For example, with 5 minutes the first failure
        /// logs "Trycount - 2" and waits 5 minutes; the counter starts at 1 and is incremented
        /// inside the log message.
        /// </summary>
        private async Task StartConnectionLoop()
        {
            var retryCount = 1;
            while (true)
            {
                try
                {
                    var connected = await StartConnection().ConfigureAwait(false);
                    if (connected)
                    {
                        Log.Info($"Connection successful.");
                        break;
                    }

                    if (_connectionStoppedByUs)
                    {
                        break;
                    }

                    // A ReconnectAfterMinutes of 0 gives a zero delay, so the loop retries without
                    // pausing.
                    var delay = new TimeSpan(hours: 0, minutes: _configurationSettings.ReconnectAfterMinutes, seconds: 0);
                    Log.Error($"Trycount - {retryCount = retryCount + 1}. Failed to connect, trying again in {delay.TotalMinutes} minutes ({DateTime.Now.Add(delay):s}).");
                    await Task.Delay(delay).ConfigureAwait(false);
                    // Checked again after the wait, so a Stop during the wait ends the loop
                    // without another attempt.
                    if (_connectionStoppedByUs)
                    {
                        break;
                    }
                }
                catch (Exception ex)
                {
                    // An exception here skips the delay, so the loop retries at once.
                    Log.Error(ex.Message, ex);
                }
            }
        }
        
        private void StopAndRaiseStoppedEvent()
        {
            this.Stop();
            // Copying the event to a local first avoids a null call if the last handler is removed
            // between the check and the invoke.
            var onStopped = OnStopped;
            Log.Debug($"Raising OnStopped event.");
            onStopped?.Invoke();
        }

        private void InvalidToken()
        {
            Log.Fatal("Invalid API token");
            StopAndRaiseStoppedEvent();
        }

        private void AlreadyConnected()
        {
            Log.Info($"Already connected");
            StopAndRaiseStoppedEvent();
        }

        private void Disconnected()
        {
            Log.Fatal($"Disconnected by Api");
            StopAndRaiseStoppedEvent();
        }

        /// <summary>
        /// Only logs the error; recovery is left to SignalR's own reconnection and to the Closed
        /// handler.
        /// </summary>
        private void HandleConnectionError(Exception exception)
        {
            Log.Error(exception.Message);
        }
#endregion

#region Event handlers
        /// <summary>
        /// Runs as async void from the hub callback, so exceptions inside the try are logged rather
        /// than propagated.
        /// </summary>
        public async void HandleSignal(dynamic signal)
        {
            Log.Debug($"HandleSignal() start {signal.DeliveryId}");
            
            try
            {
                Log.Info($"Payload received with deliveryId {signal.DeliveryId}");
                // The dynamic payload is cast at runtime, so a missing or mistyped DeliveryId or
                // ProcessMode fails here and lands in the catch.
                await _processExecutor.ProcessPendingProcess((Guid) signal.DeliveryId, (ProcessModes) signal.ProcessMode).ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                Log.Error($"Failed to HandleSignal(): " + ex.Message, ex);
            }
        }
#endregion
    }
}
