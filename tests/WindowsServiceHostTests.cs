/*
 * Runs the service host under mono-service as a child process, with a lock file and an event log
 * folder inside a fresh temp folder for each test, and judges it by the log text and an HTTP
 * endpoint. The first test counts the startService entries in the host's config, polls the log
 * until each one has logged a start, sends SIGTERM and then expects the endpoint to stop
 * answering. The second test copies only some of the bin files into its own folder and adds an
 * entry naming an assembly that is absent. It then expects the host to exit with a nonzero code
 * and to log the failure.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Threading;
using System.Xml.Linq;
using Xunit;

namespace Backend.Tests
{
    /// <summary>
    /// Runs bin/TorteRo.WindowsServiceHost.exe under mono-service, the way the README starts it,
    /// with its event log in a folder of its own (MONO_EVENTLOG_TYPE).
    /// </summary>
    public class WindowsServiceHostTests
    {
        private const string Exe = "TorteRo.WindowsServiceHost.exe";

        [Fact]
        public void StartsEveryListedProviderAndClosesThemOnStop()
        {
            string work = NewFolder();
            // Gives the expected number of start lines, one for each startService element found
            // anywhere in the config.
            int listed = XDocument.Load(Path.Combine(HostFixture.BinDirectory, Exe + ".config"))
                .Descendants("startService").Count();
            using (Process service = StartService(HostFixture.BinDirectory, work))
            using (HttpClient client = new HttpClient())
            {
                try
                {
                    Assert.True(WaitFor(() => Count(ReadLog(work), "Start WS-POS Service Provider : ") == listed),
                        "log: " + ReadLog(work));
                    Assert.True(client.GetAsync("http://localhost:8087/clientaccesspolicy.xml").Result.IsSuccessStatusCode);
                }
                finally
                {
                    // The kill process is awaited so that the signal has been sent before the
                    // 30-second wait for the host to exit.
                    Process.Start("kill", "-TERM " + service.Id).WaitForExit();
                    Assert.True(service.WaitForExit(30000));
                }
                // Once the host has stopped, the request fails and .Result rethrows the error
                // wrapped in an AggregateException, which ThrowsAny accepts.
                Assert.ThrowsAny<Exception>(() => client.GetAsync("http://localhost:8087/clientaccesspolicy.xml").Result);
            }
        }

        [Fact]
        public void AProviderThatCannotLoadFailsTheStart()
        {
            string work = NewFolder();
            string bin = Directory.CreateDirectory(Path.Combine(work, "bin")).FullName;
            // TorteRo.Missing.dll is not in this list, so loading the added provider must fail.
            foreach (string file in new[] { Exe, "TorteRo.Common.dll", "TorteRo.Common.dll.config", "libwin32stub.so", "Microsoft.PointOfService.dll" })
            {
                File.Copy(Path.Combine(HostFixture.BinDirectory, file), Path.Combine(bin, file));
            }
            XDocument config = XDocument.Load(Path.Combine(HostFixture.BinDirectory, Exe + ".config"));
            // Single throws if the config has zero startServiceList elements or more than one.
            config.Descendants("startServiceList").Single().Add(
                new XElement("startService", new XAttribute("type", "TorteRo.Missing.MissingService"), new XAttribute("assembly", "TorteRo.Missing.dll")));
            config.Save(Path.Combine(bin, Exe + ".config"));

            using (Process service = StartService(bin, work))
            {
                Assert.True(service.WaitForExit(60000));
                Assert.NotEqual(0, service.ExitCode);
            }
            string log = ReadLog(work);
            Assert.Contains("Start failed WS-POS Service Provider : Assembly = (null), Type = (null)", log);
            Assert.Contains("Start failed WS-POS Service Provider. Exception thrown", log);
        }

        private static string NewFolder()
        {
            return Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "wspos-" + Guid.NewGuid().ToString("N"))).FullName;
        }

        private static Process StartService(string bin, string work)
        {
            ProcessStartInfo start = new ProcessStartInfo("mono-service",
                "--no-daemon -l:" + Path.Combine(work, "service.lock") + " " + Path.Combine(bin, Exe))
            {
                WorkingDirectory = work,
                UseShellExecute = false,
            };
            // The local event log type makes entries be written as files under this folder, where
            // ReadLog looks for them.
            start.EnvironmentVariables["MONO_EVENTLOG_TYPE"] = "local:" + Path.Combine(work, "eventlog");
            return Process.Start(start);
        }

        private static string ReadLog(string work)
        {
            string folder = Path.Combine(work, "eventlog", "Application");
            // Returns an empty string until the folder exists, so early polls count zero start
            // lines.
            return Directory.Exists(folder)
                ? string.Join("\n", Directory.GetFiles(folder).Select(f => File.ReadAllText(f)))
                : "";
        }

        private static int Count(string text, string part)
        {
            // Splitting "aXbXc" on "X" gives 3 pieces, so the count is 2; overlapping matches are
            // not counted.
            return text.Split(new[] { part }, StringSplitOptions.None).Length - 1;
        }

        private static bool WaitFor(Func<bool> condition)
        {
            // Tries up to 600 times 200 ms apart, about two minutes in all, and the last check
            // decides the result.
            for (int i = 0; i < 600 && !condition(); i++)
            {
                Thread.Sleep(200);
            }
            return condition();
        }
    }
}
