using System;
using System.IO.Abstractions;
using System.Threading;
using Autofac;
using Common.Logging;

namespace eDocument.Vapour
{
    /// <summary>
    /// The agent's start: reads the config file (token, apiUrl, vaultUrl, basePath and timeouts), registers
    /// the client's services and keeps the hub connection until the server ends it (invalid token, already
    /// connected, disconnected) or the process is stopped with Ctrl+C; running processes are awaited.
    /// </summary>
    public static class Program
    {
        private static readonly ILog Log = LogManager.GetLogger(typeof(Program));

        public static int Main(string[] args)
        {
            try
            {
                using (var state = new VapourState(new FileSystem()))
                {
                    state.ConfigurationSettings.ReadFromConfigFile();
                    state.Environment.Username = Environment.UserName;

                    using (var scope = state.ServiceLocator.BeginLifetimeScope())
                    {
                        var client = scope.Resolve<Client>();
                        var stopped = new ManualResetEventSlim();
                        client.OnStopped += stopped.Set;
                        Console.CancelKeyPress += (sender, e) =>
                        {
                            e.Cancel = true;
                            client.Stop();
                            stopped.Set();
                        };

                        client.Start().GetAwaiter().GetResult();
                        stopped.Wait();
                        state.Tasks.WaitForAllTasks();
                    }
                }
                return 0;
            }
            catch (Exception ex)
            {
                Log.Fatal(ex.Message, ex);
                return 1;
            }
        }
    }
}
