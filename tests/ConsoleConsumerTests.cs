/*
 * Runs the console consumer samples as separate mono processes from the bin directory and checks
 * their printed lines against the simulator's files. RunConsumer owns the process and counts its
 * prompts, and it feeds Enter at each one through a polling loop. Each test passes a ready
 * predicate that decides, from the lines printed so far, when the next prompt may be answered. A
 * test can also use that predicate to write simulator input at the right moment. One further test
 * calls a non-public converter of the printer sample through reflection instead of running it.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using Xunit;

namespace Backend.Tests
{
    /// <summary>
    /// Runs the console consumers (002, 003) as programs against the host, answering their
    /// prompts with Enter the way a user does.
    /// </summary>
    [Collection("Host")]
    public class ConsoleConsumerTests
    {
        /// <summary>
        /// Taking the fixture ties this class to the shared host, which must already be running
        /// when a consumer connects.
        /// </summary>
        public ConsoleConsumerTests(HostFixture host)
        {
        }

        [Fact]
        public void POSPrinterConsumerPrintsFiveLinesAndGetsTheirOutputCompleteEvents()
        {
            string printed = HostFixture.SimulatorFile("POSPrinter.out");
            // Counting the existing lines first lets the check below compare only the lines this
            // run appends.
            int before = File.Exists(printed) ? File.ReadAllLines(printed).Length : 0;

            // Prompts shown before the disable prompt are answered at once; that prompt waits
            // until all five output-complete events have been printed.
            List<string> output = RunConsumer("Console_POSPrinterConsumerLongPollingSample.exe", lines =>
                !lines.Contains("Press ENTER to Disable, Release, Close") || lines.Count(l => l.StartsWith("OutputCompleteEvent")) == 5);

            Assert.Equal(5, output.Count(l => l.StartsWith("OutputCompleteEvent: OutputID=")));
            Assert.Equal(Enumerable.Repeat("Receipt: 12あ", 5), File.ReadAllLines(printed).Skip(before));
        }

        [Fact]
        public void POSPrinterConsumerRefusesMalformedARTSBinary()
        {
            // Loading the executable as an assembly gives access to its conversion method without
            // starting the program.
            Type test = Assembly.LoadFrom(Path.Combine(HostFixture.BinDirectory, "Console_POSPrinterConsumerLongPollingSample.exe"))
                .GetType("Console_POSPrinterConsumerLongPollingSample.POSPrinterTest");
            MethodInfo convert = test.GetMethod("ConvertARTSBinaryToString", BindingFlags.Instance | BindingFlags.NonPublic);
            object consumer = Activator.CreateInstance(test, true);

            Assert.Equal("12あ", convert.Invoke(consumer, new object[] { "\\u0031\\u0032\\u3042" }));
            foreach (string malformed in new[] { "12", "x\\u0031", "\\u031", "\\u00G1", "\\u004A" })
            {
                // Reflection wraps an exception thrown by the invoked method in
                // TargetInvocationException, so the converter's own exception is found as
                // InnerException.
                TargetInvocationException e = Assert.Throws<TargetInvocationException>(() => convert.Invoke(consumer, new object[] { malformed }));
                Assert.IsType<ArgumentException>(e.InnerException);
            }
        }

        [Fact]
        public void ScannerConsumerPrintsEachScanWithItsLabelAndType()
        {
            string input = HostFixture.SimulatorFile("Scanner.in");
            bool written = false;

            List<string> output = RunConsumer("Console_ScannerConsumerLongPollingSample.exe", lines =>
            {
                if (!lines.Contains("Press ENTER to Disable, Release, Close"))
                {
                    return true;
                }
                if (!written)
                {
                    // Scans are written only once the consumer is waiting at the disable prompt,
                    // and the 300 ms pause spaces the two lines apart in the input file.
                    File.AppendAllText(input, "4901234567894\n");
                    Thread.Sleep(300);
                    File.AppendAllText(input, "12345670\n");
                    written = true;
                }
                // The consumer is released only after both scans are printed with their label
                // lines.
                return lines.Count(l => l.StartsWith("ScanDataLabel")) == 2;
            });

            Assert.Contains("ScanData = 4901234567894", output);
            Assert.Contains("ScanDataLabel = 4901234567894, ScanDataType = 104", output);
            Assert.Contains("ScanData = 12345670", output);
            Assert.Contains("ScanDataLabel = 12345670, ScanDataType = 103", output);
        }

        /// <summary>
        /// Runs the program and answers each of its "Press ENTER" prompts once ready says so,
        /// given the lines printed so far. Returns what it printed once it has ended.
        /// </summary>
        private static List<string> RunConsumer(string exe, Func<List<string>, bool> ready)
        {
            List<string> lines = new List<string>();
            Process consumer = Process.Start(new ProcessStartInfo("mono", exe)
            {
                WorkingDirectory = HostFixture.BinDirectory,
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
            });
            // Output arrives on another thread, so lines is locked both here and wherever it is
            // read.
            consumer.OutputDataReceived += (sender, e) => { if (e.Data != null) lock (lines) { lines.Add(e.Data); } };
            consumer.BeginOutputReadLine();
            // Caps the whole run at 90 seconds so a consumer that stops prompting cannot hold the
            // test forever.
            DateTime end = DateTime.Now.AddSeconds(90);
            int answered = 0;
            while (!consumer.HasExited && DateTime.Now < end)
            {
                List<string> seen;
                lock (lines) { seen = lines.ToList(); }
                // A prompt is answered only when more "Press ENTER" lines have appeared than
                // answers sent, so each prompt gets exactly one Enter.
                if (seen.Count(l => l.StartsWith("Press ENTER")) > answered && ready(seen))
                {
                    consumer.StandardInput.WriteLine();
                    answered++;
                }
                Thread.Sleep(100);
            }
            // A consumer still running after the loop gets ten more seconds and is then killed.
            if (!consumer.WaitForExit(10000))
            {
                consumer.Kill();
            }
            // The untimed wait also lets the asynchronous output reading finish, so the returned
            // list holds every line the consumer printed.
            consumer.WaitForExit();
            lock (lines) { return lines.ToList(); }
        }
    }
}
