/*
 * Exercises the ImageScanner service of the console host that HostFixture starts once for the
 * whole "Host" collection, through one BasicHttpBinding channel per test. Each test opens its own
 * session under a fresh GUID ConsumerID, drives the simulated scanner by appending file names to
 * simulator/ImageScanner.in, and reads events back with HostFixture.Poll over PollForUPOSEvent.
 * The host and its log are shared with the other device tests, so the retry check counts only what
 * is logged after the test acts, and tests close their sessions so later tests can claim the
 * device.
 */
using System;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.Threading;
using UnifiedPOS.ImageScanner.V1_3;
using Xunit;

namespace Backend.Tests
{
    [Collection("Host")]
    public class ImageScannerTests
    {
        /// <summary>
        /// The fixture xUnit injects; these tests read only its log, through Output and Retries.
        /// </summary>
        private readonly HostFixture host;

        public ImageScannerTests(HostFixture host)
        {
            this.host = host;
        }

        private static ImageScanner Client()
        {
            return HostFixture.Channel<ImageScanner>("ImageScanner");
        }

        /// <summary>
        /// Follows the order the service demands, each step needing the one before: session, open
        /// device, claim within 1000 ms, enable the device, enable data events. The returned ID
        /// names the session in every later call.
        /// </summary>
        private static string OpenEnabled(ImageScanner scanner)
        {
            string id = Guid.NewGuid().ToString();
            scanner.OpenSession(id, null);
            scanner.OpenDevice(id);
            scanner.Claim(id, 1000);
            scanner.SetDeviceEnabled(id, true);
            scanner.SetDataEventEnabled(id, true);
            return id;
        }

        /// <summary>
        /// Closes the device before the session; the out-of-order test shows that calls on a
        /// session whose device is closed fault with Closed.
        /// </summary>
        private static void Close(ImageScanner scanner, string id)
        {
            scanner.CloseDevice(id);
            scanner.CloseSession(id);
        }

        /// <summary>Has the simulated device capture an image: one file name of ImageScanner.in.</summary>
        private static void Capture(string imageFile)
        {
            File.AppendAllText(HostFixture.SimulatorFile("ImageScanner.in"), imageFile + "\n");
        }

        /// <summary>
        /// Assert.Throws matches the exact type, so a fault of another type, or no fault, fails the
        /// test; the UPOS error code in the fault detail is returned for comparison.
        /// </summary>
        private static ErrorCode Fault(Action call)
        {
            return Assert.Throws<FaultException<UposException>>(call).Detail.ErrorCode;
        }

        [Fact]
        public void CapturedImageIsTheFrameDataOfAnAnsweredDataEvent()
        {
            // Checks that the host logged this service as ready before relying on it.
            Assert.Contains("TorteRo.ImageScanner.ImageScannerService Ready.", host.Output);
            byte[] image = { 0x89, (byte)'P', (byte)'N', (byte)'G', 13, 10, 26, 10, 0, 0, 0, 13, 1, 2, 3, 255 };
            // A unique name per run keeps a file left by an earlier run from being read instead.
            string file = HostFixture.SimulatorFile("frame-" + Guid.NewGuid().ToString("N") + ".png");
            File.WriteAllBytes(file, image);
            ImageScanner scanner = Client();
            string id = OpenEnabled(scanner);
            Assert.True(scanner.GetProviderSessionTimeout(id) > 0);
            scanner.KeepAlive(id);
            scanner.SetImageQuality(id, ImageQuality.Medium);
            scanner.StartSession(id);

            // The service reads the appended name from ImageScanner.in and loads that file as the
            // captured frame.
            Capture(file);
            ImageScannerEvent polled = HostFixture.Poll(() => scanner.PollForUPOSEvent(id));

            // A data event must arrive, and the frame data must match the written bytes exactly.
            Assert.NotNull(polled.DataEvent);
            Assert.Equal(image, scanner.GetFrameData(id));
            Assert.Equal(FrameType.Still, scanner.GetFrameType(id));
            Assert.Equal(ImageQuality.Medium, scanner.GetImageQuality(id));
            // The test expects delivery of the data event to switch DataEventEnabled off, so a
            // further capture needs it enabled again.
            Assert.False(scanner.GetDataEventEnabled(id));
            // Answering with the polled event's own EventID acknowledges that data event.
            scanner.SetEventResponse(id, new ImageScannerEventResponse { DataEventResponse = new DataEventResponse { EventID = polled.DataEvent.EventID } });
            scanner.StopSession(id);
            // After ClearInputProperties the frame data is expected to be an empty array.
            scanner.ClearInputProperties(id);
            Assert.Empty(scanner.GetFrameData(id));
            scanner.Release(id);
            Close(scanner, id);
            File.Delete(file);
        }

        [Fact]
        public void MissingImageFileRaisesAnErrorEventAnsweredWithClear()
        {
            ImageScanner scanner = Client();
            string id = OpenEnabled(scanner);

            // The named file does not exist, so the capture fails and the service reports an
            // ErrorEvent instead of a data event.
            Capture(Path.Combine(HostFixture.BinDirectory, "simulator", "no-such-image.png"));
            ImageScannerEvent polled = HostFixture.Poll(() => scanner.PollForUPOSEvent(id));

            Assert.NotNull(polled.ErrorEvent);
            Assert.Equal(ErrorCode.NoExist, polled.ErrorEvent.ErrorCode);
            Assert.Equal(ErrorLocus.Input, polled.ErrorEvent.ErrorLocus);
            // A DataEventResponse does not match an ErrorEvent, so the service refuses it with
            // Illegal. Only the ErrorEventResponse with Clear that follows is accepted, and
            // afterwards no data is counted and no frame is held.
            Assert.Equal(ErrorCode.Illegal, Fault(() => scanner.SetEventResponse(id, new ImageScannerEventResponse
            {
                DataEventResponse = new DataEventResponse { EventID = polled.ErrorEvent.EventID },
            })));
            scanner.SetEventResponse(id, new ImageScannerEventResponse { ErrorEventResponse = new ErrorEventResponse { EventID = polled.ErrorEvent.EventID, ErrorResponse = ErrorResponse.Clear } });
            Assert.Equal(0, scanner.GetDataCount(id));
            Assert.Empty(scanner.GetFrameData(id));
            Close(scanner, id);
        }

        [Fact]
        public void RetrieveStatisticsOfOneNameReturnsThatOneAlone()
        {
            ImageScanner scanner = Client();
            string id = OpenEnabled(scanner);

            // Asks for the single statistic SerialNumber. The XML is compared as an exact string,
            // so any added statistic, whitespace or change of element order fails the test.
            string xml = scanner.RetrieveStatistics(id, new StatisticList { new Statistic { Name = "SerialNumber" } });
            Close(scanner, id);

            Assert.Equal("<UPOSStat><Equipment><DeviceCategory>ImageScanner</DeviceCategory></Equipment>" +
                "<Statistic><Name>SerialNumber</Name><Value>SIM-ImageScanner</Value></Statistic></UPOSStat>", xml);
        }

        [Fact]
        public void CallsOutOfOrderFaultWithTheirErrorCode()
        {
            ImageScanner scanner = Client();
            string id = Guid.NewGuid().ToString();
            Assert.ThrowsAny<FaultException>(() => scanner.OpenDevice(id)); // no session for this ConsumerID
            scanner.OpenSession(id, null);
            try
            {
                // Each call fails for the step still missing before it: Claim before OpenDevice
                // gives Closed, enabling before Claim gives NotClaimed, and StartSession before
                // enabling gives Disabled.
                Assert.Equal(ErrorCode.Closed, Fault(() => scanner.Claim(id, 1000)));
                scanner.OpenDevice(id);
                Assert.Equal(ErrorCode.NotClaimed, Fault(() => scanner.SetDeviceEnabled(id, true)));
                scanner.Claim(id, 1000);
                Assert.Equal(ErrorCode.Disabled, Fault(() => scanner.StartSession(id)));
                // While the device is claimed but not enabled, setting VideoAndStill and reading
                // BitsPerPixel are both expected to fault with Illegal.
                Assert.Equal(ErrorCode.Illegal, Fault(() => scanner.SetImageMode(id, ImageMode.VideoAndStill)));
                Assert.Equal(ErrorCode.Illegal, Fault(() => scanner.GetBitsPerPixel(id)));
                scanner.CloseDevice(id);
                // Once the device is closed, input properties fault with Closed even though the
                // session is still open.
                Assert.Equal(ErrorCode.Closed, Fault(() => scanner.GetFrameData(id)));
            }
            finally
            {
                // Runs even if an assertion fails, so the session does not stay open on the shared
                // host.
                scanner.CloseSession(id);
            }
        }

        [Fact]
        public void ClaimHeldByAnotherConsumerTimesOutUntilReleased()
        {
            ImageScanner scanner = Client();
            string holder = OpenEnabled(scanner);
            string other = Guid.NewGuid().ToString();
            scanner.OpenSession(other, null);
            scanner.OpenDevice(other);

            // While holder keeps the claim, a 100 ms claim by another consumer waits out its
            // timeout and faults with Timeout. Release by a consumer that has no claim faults with
            // NotClaimed.
            Assert.Equal(ErrorCode.Timeout, Fault(() => scanner.Claim(other, 100)));
            Assert.Equal(ErrorCode.NotClaimed, Fault(() => scanner.Release(other)));
            // As soon as holder releases, the same claim succeeds.
            scanner.Release(holder);
            scanner.Claim(other, 1000);
            Assert.True(scanner.GetClaimed(other));

            Close(scanner, holder);
            Close(scanner, other);
        }

        [Fact]
        public void FailedReleaseKeepsFreezeEvents()
        {
            ImageScanner scanner = Client();
            string id = Guid.NewGuid().ToString();
            scanner.OpenSession(id, null);
            scanner.OpenDevice(id);

            // Release without a claim faults, and the test then expects FreezeEvents to still be
            // false.
            Assert.Equal(ErrorCode.NotClaimed, Fault(() => scanner.Release(id)));
            bool frozen = scanner.GetFreezeEvents(id);
            Close(scanner, id);

            Assert.False(frozen);
        }

        [Fact]
        public void APushToAConsumerWhoNeverListensIsRetriedWithAPause()
        {
            ImageScanner scanner = Client();
            string id = Guid.NewGuid().ToString();
            // Gives the service an events address where nothing listens during this test, so every
            // push of an event fails.
            scanner.OpenSession(id, "http://localhost:8088/ImageScannerEvents");
            try
            {
                scanner.OpenDevice(id);
                scanner.Claim(id, 1000);
                scanner.SetDeviceEnabled(id, true);
                scanner.SetDataEventEnabled(id, true);
                // The host log accumulates over all tests, so retries are counted from this point
                // on.
                int retries = host.Retries("ImageScanner");
                Capture(Path.Combine(HostFixture.BinDirectory, "simulator", "no-such-image.png"));
                // Waits up to 15 s for the first logged retry of the failed ErrorEvent push.
                Assert.True(SpinWait.SpinUntil(() => host.Retries("ImageScanner") > retries, 15000), "the ErrorEvent was not pushed");
                Thread.Sleep(2000);

                // Across that wait and the 2 s after it, at most five retries may be logged; a
                // retry loop with no pause would log many more.
                Assert.True(host.Retries("ImageScanner") - retries <= 5, "the push was retried without a pause");
            }
            finally
            {
                scanner.CloseSession(id);
            }
        }
    }
}
