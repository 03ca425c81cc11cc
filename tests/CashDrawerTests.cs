/*
 * Drives the cash drawer service through its client channel against a file-driven simulator. Each
 * test opens a session keyed by a fresh GUID and steps through OpenDevice, Claim and
 * SetDeviceEnabled before it makes drawer calls. The session is closed in a finally block. Events
 * are fetched by polling and answered with SetEventResponse carrying their EventID. The simulator
 * is steered by lines appended to CashDrawer.in and checked by what it writes to CashDrawer.out,
 * and one test counts the host's retries for pushes to an address where nothing listens.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.Threading;
using System.Threading.Tasks;
using UnifiedPOS.CashDrawer.V1_3;
using Xunit;

namespace Backend.Tests
{
    /// <summary>
    /// The Host collection shares one HostFixture among the test classes that name it, and xunit
    /// runs the tests of one collection one after another, so these sessions do not overlap with
    /// other classes' tests.
    /// </summary>
    [Collection("Host")]
    public class CashDrawerTests
    {
        private readonly HostFixture host;

        public CashDrawerTests(HostFixture host)
        {
            this.host = host;
        }

        private static CashDrawer Client()
        {
            return HostFixture.Channel<CashDrawer>("CashDrawer");
        }

        /// <summary>
        /// Assert.Throws matches the exact exception type only, so any other exception, or none,
        /// fails the test; the caller compares the returned ErrorCode.
        /// </summary>
        private static ErrorCode Fault(Action call)
        {
            return Assert.Throws<FaultException<UposException>>(call).Detail.ErrorCode;
        }

        /// <summary>Polls the next event, checks it is the drawer status given and answers it.</summary>
        private static void AnswerStatus(CashDrawer drawer, string id, int status)
        {
            CashDrawerEvent polled = HostFixture.Poll(() => drawer.PollForUPOSEvent(id));
            Assert.Equal(status, polled.StatusUpdateEvent.Status);
            drawer.SetEventResponse(id, new CashDrawerEventResponse
            {
                StatusUpdateEventResponse = new StatusUpdateEventResponse { EventID = polled.StatusUpdateEvent.EventID },
            });
        }

        [Fact]
        public void OpensTheDrawerAndWaitsUntilItIsClosed()
        {
            Assert.Contains("TorteRo.CashDrawer.CashDrawerService Ready.", host.Output);
            CashDrawer drawer = Client();
            string id = Guid.NewGuid().ToString();
            string output = HostFixture.SimulatorFile("CashDrawer.out");
            // Only bytes appended after this length are read back at the end, since the output
            // file can already hold lines from earlier tests.
            long start = File.Exists(output) ? new FileInfo(output).Length : 0;

            drawer.OpenSession(id, null);
            try
            {
                drawer.OpenDevice(id);
                drawer.Claim(id, 1000);
                drawer.SetDeviceEnabled(id, true);

                drawer.OpenDrawer(id);
                // Status 1 is paired here with GetDrawerOpened returning true; status 0 below is
                // paired with it returning false.
                AnswerStatus(drawer, id, 1);
                Assert.True(drawer.GetDrawerOpened(id));

                // Writes "close" no earlier than 1.5 s after the task starts, so
                // WaitForDrawerClose has to block until the simulator sees the drawer shut.
                Task close = Task.Run(() =>
                {
                    Thread.Sleep(1500);
                    File.AppendAllText(HostFixture.SimulatorFile("CashDrawer.in"), "close\n");
                });
                Stopwatch waited = Stopwatch.StartNew();
                // The second and third arguments reappear in the expected output line as
                // Frequency=1000 and Duration=100.
                drawer.WaitForDrawerClose(id, 500, 1000, 100, 200);
                // At least 1000 ms must pass because the close line comes about 1500 ms after the
                // writer task starts; an earlier return would mean the call did not wait.
                Assert.True(waited.ElapsedMilliseconds >= 1000, "returned after " + waited.ElapsedMilliseconds + " ms");
                // Waiting ensures the writer has finished, and rethrows any failure it hit, before
                // the drawer state is checked.
                close.Wait();
                Assert.False(drawer.GetDrawerOpened(id));
                AnswerStatus(drawer, id, 0);

                drawer.Release(id);
                drawer.CloseDevice(id);
            }
            finally
            {
                drawer.CloseSession(id);
            }

            string written;
            // FileShare.ReadWrite lets this read open the file while the simulator may still hold
            // it open for writing.
            using (FileStream stream = new FileStream(output, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                stream.Seek(start, SeekOrigin.Begin);
                written = new StreamReader(stream).ReadToEnd();
            }
            // StartsWith rather than Equal, so lines written after the beep do not fail the check.
            Assert.StartsWith("OpenDrawer\nBeep Frequency=1000 Duration=100\n", written);
        }

        [Fact]
        public void RefusesCallsWithoutSessionOrOpenDevice()
        {
            CashDrawer drawer = Client();
            string id = Guid.NewGuid().ToString();

            // A session ID that was never opened may fault with any FaultException, not only one
            // carrying UposException.
            Assert.ThrowsAny<FaultException>(() => drawer.OpenDevice(Guid.NewGuid().ToString()));

            drawer.OpenSession(id, null);
            try
            {
                // A second OpenSession with an ID already in use is refused as Illegal.
                Assert.Equal(ErrorCode.Illegal, Fault(() => drawer.OpenSession(id, null)));
                Assert.Equal(ErrorCode.Closed, Fault(() => drawer.OpenDrawer(id)));
                drawer.OpenDevice(id);
                drawer.CloseDevice(id);
                // After CloseDevice, calls fault with Closed again, just as they do before
                // OpenDevice.
                Assert.Equal(ErrorCode.Closed, Fault(() => drawer.GetDrawerOpened(id)));
            }
            finally
            {
                drawer.CloseSession(id);
            }
        }

        [Fact]
        public void OpeningNeedsTheClaimAndAnEnabledDevice()
        {
            CashDrawer owner = Client(), other = Client();
            string ownerId = Guid.NewGuid().ToString(), otherId = Guid.NewGuid().ToString();
            owner.OpenSession(ownerId, null);
            other.OpenSession(otherId, null);
            try
            {
                owner.OpenDevice(ownerId);
                other.OpenDevice(otherId);
                owner.Claim(ownerId, 1000);

                // A zero timeout makes the second claim fail at once with Timeout while the owner
                // holds the device.
                Assert.Equal(ErrorCode.Timeout, Fault(() => other.Claim(otherId, 0)));
                Assert.Equal(ErrorCode.NotClaimed, Fault(() => other.OpenDrawer(otherId)));
                // Holding the claim is not enough: OpenDrawer and WaitForDrawerClose both fault
                // with Disabled until the device is enabled.
                Assert.Equal(ErrorCode.Disabled, Fault(() => owner.OpenDrawer(ownerId)));
                Assert.Equal(ErrorCode.Disabled, Fault(() => owner.WaitForDrawerClose(ownerId, 0, 0, 0, 0)));
            }
            finally
            {
                owner.CloseSession(ownerId);
                other.CloseSession(otherId);
            }
        }

        [Fact]
        public void AFailedReleaseLeavesEventsUnfrozen()
        {
            CashDrawer drawer = Client();
            string id = Guid.NewGuid().ToString();
            drawer.OpenSession(id, null);
            try
            {
                drawer.OpenDevice(id);

                // Release without a claim faults with NotClaimed, and the failed call must leave
                // FreezeEvents off.
                Assert.Equal(ErrorCode.NotClaimed, Fault(() => drawer.Release(id)));
                Assert.False(drawer.GetFreezeEvents(id));
            }
            finally
            {
                drawer.CloseSession(id);
            }
        }

        [Fact]
        public void APushToAConsumerThatDoesNotListenIsRetriedWithAPause()
        {
            CashDrawer drawer = Client();
            string id = Guid.NewGuid().ToString();
            // Nothing listens at this address, so every push for this session fails.
            drawer.OpenSession(id, "http://localhost:8088/CashDrawerEvents");
            try
            {
                drawer.OpenDevice(id);
                drawer.Claim(id, 1000);
                int retries = host.Retries("CashDrawer");
                drawer.DirectIO(id, 7, 1, "x");
                Thread.Sleep(2000);
                // Within 2 s the retry count must grow by 1 to 5. No growth would mean no push was
                // tried, and more than five would mean retries without a pause.
                Assert.InRange(host.Retries("CashDrawer") - retries, 1, 5);
            }
            finally
            {
                drawer.CloseSession(id);
            }
        }
    }
}
