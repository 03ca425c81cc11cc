/*
 * Exercises the check scanner service through a simulator that scans the image files named in
 * CheckScanner.in. Sessions are opened, claimed and enabled in the order the service enforces. A
 * scan or retrieval shows up as a DataEvent or ErrorEvent, which is fetched by polling and
 * answered with its EventID before the image properties are read. The fault tests check which
 * ErrorCode each out-of-order call gets, and the last test counts the host's retries for pushes to
 * an address with no listener.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.ServiceModel;
using System.Threading;
using UnifiedPOS.CheckScanner.V1_3;
using Xunit;

namespace Backend.Tests
{
    [Collection("Host")]
    public class CheckScannerTests
    {
        private readonly HostFixture host;

        public CheckScannerTests(HostFixture host)
        {
            this.host = host;
        }

        private static CheckScanner Client()
        {
            return HostFixture.Channel<CheckScanner>("CheckScanner");
        }

        /// <summary>
        /// Leaves the device claimed but not enabled; callers set DataEventEnabled and
        /// DeviceEnabled themselves.
        /// </summary>
        private static string OpenClaimed(CheckScanner scanner)
        {
            string id = Guid.NewGuid().ToString();
            scanner.OpenSession(id, null);
            scanner.OpenDevice(id);
            scanner.Claim(id, 1000);
            return id;
        }

        /// <summary>
        /// Release is not called here, so tests that want the claim dropped call Release first.
        /// </summary>
        private static void Close(CheckScanner scanner, string id)
        {
            scanner.CloseDevice(id);
            scanner.CloseSession(id);
        }

        /// <summary>Names the image file in CheckScanner.in: the simulated scanner scans it.</summary>
        private static void Insert(string fileName)
        {
            File.AppendAllText(HostFixture.SimulatorFile("CheckScanner.in"), fileName + "\n");
        }

        private static Image Decode(byte[] data)
        {
            return Image.FromStream(new MemoryStream(data));
        }

        [Fact]
        public void ScannedCheckImageAndACropOfItAreReturnedByAnsweredDataEvents()
        {
            CheckScanner scanner = Client();
            string id = OpenClaimed(scanner);
            Assert.True(scanner.GetProviderSessionTimeout(id) > 0);
            scanner.SetDataEventEnabled(id, true);
            scanner.SetDeviceEnabled(id, true);

            // Putting the session GUID in the file name keeps each test's image distinct in the
            // shared simulator folder.
            string name = "check-" + id + ".png";
            using (Bitmap check = new Bitmap(60, 25))
            {
                // The single red pixel at (12, 6) must later appear at (2, 1) in the crop that
                // starts at (10, 5): 12 − 10 = 2 and 6 − 5 = 1.
                check.SetPixel(12, 6, Color.Red);
                check.Save(HostFixture.SimulatorFile(name), ImageFormat.Png);
            }
            Insert(name);
            CheckScannerEvent polled = HostFixture.Poll(() => scanner.PollForUPOSEvent(id));
            // The DataEvent is answered before GetFileID and GetImageData are read.
            scanner.SetEventResponse(id, new CheckScannerEventResponse { DataEventResponse = new DataEventResponse { EventID = polled.DataEvent.EventID } });
            Assert.Equal(name, scanner.GetFileID(id));
            using (Image image = Decode(scanner.GetImageData(id)))
            {
                // Comparing RawFormat GUIDs checks that the returned bytes are PNG, not merely
                // some image that decodes.
                Assert.Equal(ImageFormat.Png.Guid, image.RawFormat.Guid);
                Assert.Equal(new Size(60, 25), image.Size);
            }

            // Crop area 1 starts at (10, 5) and is 20 × 8, which the Size check on the crop
            // confirms.
            scanner.DefineCropArea(id, 1, 10, 5, 20, 8);
            scanner.RetrieveImage(id, 1);
            // UnifiedPOS clears DataEventEnabled when a DataEvent is delivered, so it is set again
            // before the retrieval's DataEvent can arrive.
            scanner.SetDataEventEnabled(id, true);
            polled = HostFixture.Poll(() => scanner.PollForUPOSEvent(id));
            scanner.SetEventResponse(id, new CheckScannerEventResponse { DataEventResponse = new DataEventResponse { EventID = polled.DataEvent.EventID } });
            using (Bitmap crop = (Bitmap)Decode(scanner.GetImageData(id)))
            {
                Assert.Equal(new Size(20, 8), crop.Size);
                Assert.Equal(Color.Red.ToArgb(), crop.GetPixel(2, 1).ToArgb());
            }

            scanner.Release(id);
            Close(scanner, id);
        }

        [Fact]
        public void CallsOutOfOrderFaultWithTheirErrorCode()
        {
            CheckScanner scanner = Client();
            string id = Guid.NewGuid().ToString();
            scanner.OpenSession(id, null);
            try
            {
                // Each step adds one precondition and checks the fault for the next missing one.
                // Before OpenDevice the call gets Closed, before Claim NotClaimed, and before
                // enabling Disabled. Once the device is enabled, crop area −1 is refused as
                // Illegal.
                Assert.Equal(ErrorCode.Closed, Assert.Throws<FaultException<UposException>>(() => scanner.GetImageFormat(id)).Detail.ErrorCode);
                scanner.OpenDevice(id);
                Assert.Equal(ErrorCode.NotClaimed, Assert.Throws<FaultException<UposException>>(() => scanner.SetDeviceEnabled(id, true)).Detail.ErrorCode);
                scanner.Claim(id, 1000);
                Assert.Equal(ErrorCode.Disabled, Assert.Throws<FaultException<UposException>>(() => scanner.RetrieveImage(id, -1)).Detail.ErrorCode);
                scanner.SetDeviceEnabled(id, true);
                Assert.Equal(ErrorCode.Illegal, Assert.Throws<FaultException<UposException>>(() => scanner.RetrieveImage(id, -1)).Detail.ErrorCode);
                // A session ID that was never opened may fault with any FaultException.
                Assert.ThrowsAny<FaultException>(() => scanner.RetrieveImage(Guid.NewGuid().ToString(), -1));
            }
            finally
            {
                Close(scanner, id);
            }
        }

        [Fact]
        public void UnreadableImageRaisesAnInputErrorEventThatIsAnswered()
        {
            CheckScanner scanner = Client();
            string id = OpenClaimed(scanner);
            scanner.SetDataEventEnabled(id, true);
            scanner.SetDeviceEnabled(id, true);

            // The named file does not exist, so the scan fails and an ErrorEvent is expected
            // instead of a DataEvent.
            Insert("no-such-check-" + id + ".png");
            CheckScannerEvent polled = HostFixture.Poll(() => scanner.PollForUPOSEvent(id));
            Assert.Equal(ErrorLocus.Input, polled.ErrorEvent.ErrorLocus);
            // The test answers with ErrorResponse.Clear, and the data count is then expected to be
            // 0.
            scanner.SetEventResponse(id, new CheckScannerEventResponse { ErrorEventResponse = new ErrorEventResponse { EventID = polled.ErrorEvent.EventID, ErrorResponse = ErrorResponse.Clear } });
            Assert.Equal(0, scanner.GetDataCount(id));

            Close(scanner, id);
        }

        [Fact]
        public void ClaimHeldByAnotherConsumerTimesOutUntilReleased()
        {
            CheckScanner scanner = Client();
            string holder = OpenClaimed(scanner);
            string other = Guid.NewGuid().ToString();
            scanner.OpenSession(other, null);
            scanner.OpenDevice(other);

            // A 100 ms claim times out while the holder keeps the device; after Release, a 1000 ms
            // claim by the other session succeeds.
            Assert.Equal(ErrorCode.Timeout, Assert.Throws<FaultException<UposException>>(() => scanner.Claim(other, 100)).Detail.ErrorCode);
            scanner.Release(holder);
            scanner.Claim(other, 1000);
            Assert.True(scanner.GetClaimed(other));

            Close(scanner, holder);
            Close(scanner, other);
        }

        [Fact]
        public void AnEventPushToAConsumerThatDoesNotListenIsRetriedWithAPause()
        {
            CheckScanner scanner = Client();
            string id = Guid.NewGuid().ToString();
            scanner.OpenSession(id, "http://localhost:8088/CheckScannerEvents");
            try
            {
                scanner.OpenDevice(id);
                scanner.Claim(id, 1000);
                scanner.SetDataEventEnabled(id, true);
                scanner.SetDeviceEnabled(id, true);
                int retries = host.Retries("CheckScanner");
                Insert("no-such-check-" + id + ".png");
                // Waits up to 15 s for the first failed push of the ErrorEvent, so the later check
                // is not made before pushing has begun.
                Assert.True(SpinWait.SpinUntil(() => host.Retries("CheckScanner") > retries, 15000), "the ErrorEvent was not pushed");
                Thread.Sleep(2000);
                // The count is measured from the baseline taken before the insert; 1 to 5 retries
                // in that span shows the failed push pausing between tries.
                Assert.InRange(host.Retries("CheckScanner") - retries, 1, 5);
            }
            finally
            {
                scanner.CloseSession(id);
            }
        }
    }
}
