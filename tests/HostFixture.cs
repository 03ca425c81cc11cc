using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.Text;
using System.Threading;
using Xunit;

namespace Backend.Tests
{
    /// <summary>
    /// Starts the console host (bin/TorteRo.ConsoleHost.exe with its App.config) the way the
    /// README's start command does, for the tests of the "Host" collection, and ends it with Enter.
    /// </summary>
    public sealed class HostFixture : IDisposable
    {
        public static readonly string BinDirectory =
            Path.GetDirectoryName(new Uri(typeof(HostFixture).Assembly.CodeBase).LocalPath);

        private readonly Process host;
        private readonly StringBuilder output = new StringBuilder();
        private readonly ManualResetEvent ready = new ManualResetEvent(false);

        public HostFixture()
        {
            host = new Process
            {
                StartInfo = new ProcessStartInfo("mono", "TorteRo.ConsoleHost.exe")
                {
                    WorkingDirectory = BinDirectory,
                    UseShellExecute = false,
                    RedirectStandardInput = true,
                    RedirectStandardOutput = true,
                },
            };
            host.OutputDataReceived += (sender, e) =>
            {
                lock (output) { output.AppendLine(e.Data); }
                if (e.Data != null && e.Data.StartsWith("Press Enter to End.")) ready.Set();
            };
            host.Start();
            host.BeginOutputReadLine();
            if (!ready.WaitOne(TimeSpan.FromSeconds(120)))
            {
                throw new TimeoutException("The console host did not start:\n" + Output);
            }
        }

        /// <summary>What the host printed so far.</summary>
        public string Output
        {
            get { lock (output) { return output.ToString(); } }
        }

        /// <summary>How many "then retry." lines the device's provider (TorteRo.&lt;Device&gt;.) logged so far.</summary>
        public int Retries(string device)
        {
            return Output.Split('\n').Count(l => l.Contains("TorteRo." + device + ".") && l.Contains("then retry."));
        }

        /// <summary>A client of the device's endpoint as the host's config serves it.</summary>
        public static T Channel<T>(string device)
        {
            string address = "http://localhost:8087/" + device + ".svc/" + device + "Simulator";
            return new ChannelFactory<T>(new BasicHttpBinding(), new EndpointAddress(address)).CreateChannel();
        }

        /// <summary>
        /// Polls until an event comes: PollForUPOSEvent returns null when no event arrived within the
        /// endpoint's eventPollingTimeout (1 s in the hosts' config).
        /// </summary>
        public static T Poll<T>(Func<T> poll) where T : class
        {
            DateTime end = DateTime.Now.AddSeconds(30);
            T polled;
            while ((polled = poll()) == null && DateTime.Now < end)
            {
            }
            return polled;
        }

        /// <summary>The simulated device's file (simulator/&lt;Device&gt;.in or .out) under the host's directory.</summary>
        public static string SimulatorFile(string name)
        {
            Directory.CreateDirectory(Path.Combine(BinDirectory, "simulator"));
            return Path.Combine(BinDirectory, "simulator", name);
        }

        public void Dispose()
        {
            host.StandardInput.WriteLine();
            if (!host.WaitForExit(30000))
            {
                host.Kill();
            }
        }
    }

    [CollectionDefinition("Host")]
    public class HostCollection : ICollectionFixture<HostFixture>
    {
    }
}
