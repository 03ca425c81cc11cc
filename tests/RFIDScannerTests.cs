/*
 * Drives the RFID scanner service through tag reads, a tag write and its error paths, against a
 * simulator fed through an input file and checked through an output file. Each input line lists
 * tags separated by spaces. Each tag is a hex ID, optionally followed by a colon and hex user
 * data. NewTag and Bytes give each test unique tag IDs and the byte form the service returns for
 * them. The retry test counts failed pushes to an event address through the shared host fixture.
 */
using System;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.Threading;
using UnifiedPOS.RFIDScanner.V1_3;
using Xunit;

namespace Backend.Tests
{
    /// <summary>
    /// Sharing the Host collection keeps these tests from running in parallel with the other device
    /// tests. The simulator files and retry counters are then used by one test at a time.
    /// </summary>
    [Collection("Host")]
    public class RFIDScannerTests
    {
        private readonly HostFixture host;

        public RFIDScannerTests(HostFixture host)
        {
            this.host = host;
        }

        /// <summary>
        /// Builds a fresh channel to the RFIDScanner service on each call.
        /// </summary>
        private static RFIDScanner Client()
        {
            return HostFixture.Channel<RFIDScanner>("RFIDScanner");
        }

        /// <summary>
        /// Opens the session, then opens, claims and enables the device, but leaves data events
        /// off; each test turns them on itself when it needs them.
        /// </summary>
        private static string OpenEnabled(RFIDScanner scanner)
        {
            string id = Guid.NewGuid().ToString();
            scanner.OpenSession(id, null);
            scanner.OpenDevice(id);
            scanner.Claim(id, 1000);
            scanner.SetDeviceEnabled(id, true);
            return id;
        }

        /// <summary>
        /// Closes the device first, then the session.
        /// </summary>
        private static void Close(RFIDScanner scanner, string id)
        {
            scanner.CloseDevice(id);
            scanner.CloseSession(id);
        }

        /// <summary>A tag ID of twelve bytes that no other test uses, in hex.</summary>
        private static string NewTag()
        {
            // The GUID's N format has 32 hex digits. The first 20 of them after the 3034 prefix
            // make 24 hex digits, which Bytes turns into 12 bytes. Upper case matches the TagID
            // text that the write test expects in the output file.
            return "3034" + Guid.NewGuid().ToString("N").Substring(0, 20).ToUpperInvariant();
        }

        private static byte[] Bytes(string hex)
        {
            // Two hex digits make one byte, and an odd trailing digit is dropped. For example,
            // CAFE gives { 0xCA, 0xFE }.
            byte[] bytes = new byte[hex.Length / 2];
            for (int i = 0; i < bytes.Length; i++) bytes[i] = System.Convert.ToByte(hex.Substring(2 * i, 2), 16);
            return bytes;
        }

        [Fact]
        public void TagsReadFillTheTagListAndAWriteIsReportedAndWritten()
        {
            RFIDScanner scanner = Client();
            string id = Guid.NewGuid().ToString();
            scanner.OpenSession(id, null);
            scanner.OpenDevice(id);
            scanner.Claim(id, 1000);
            // With power notification on, enabling the device raises a status update event, which
            // is polled and answered before reading starts.
            scanner.SetPowerNotify(id, PowerNotification.Enabled);
            scanner.SetDeviceEnabled(id, true);
            RFIDScannerEvent status = HostFixture.Poll(() => scanner.PollForUPOSEvent(id));
            Assert.Equal(2001, status.StatusUpdateEvent.Status);
            scanner.SetEventResponse(id, new RFIDScannerEventResponse { StatusUpdateEventResponse = new StatusUpdateEventResponse { EventID = status.StatusUpdateEvent.EventID } });

            string first = NewTag(), second = NewTag();
            scanner.SetDataEventEnabled(id, true);
            // The read is started before the tags are appended, so the line written next is what
            // it picks up.
            scanner.ReadTags(id, RFIDReadOptions.IDFullUserData, null, null, 0, 0, 10000, null);
            // The first tag carries user data after the colon, which the test later reads back as
            // ASCII Hello; the second tag has only an ID.
            File.AppendAllText(HostFixture.SimulatorFile("RFIDScanner.in"), first + ":48656C6C6F " + second + "\n");
            RFIDScannerEvent data = HostFixture.Poll(() => scanner.PollForUPOSEvent(id));
            Assert.NotNull(data.DataEvent);
            scanner.SetEventResponse(id, new RFIDScannerEventResponse { DataEventResponse = new DataEventResponse { EventID = data.DataEvent.EventID } });

            // Both tags land in the tag list. The current tag starts at the first one, and NextTag
            // moves to the second.
            Assert.Equal(2, scanner.GetTagCount(id));
            Assert.Equal(Bytes(first), scanner.GetCurrentTagID(id));
            Assert.Equal("Hello", System.Text.Encoding.ASCII.GetString(scanner.GetCurrentTagUserData(id)));
            scanner.NextTag(id);
            Assert.Equal(Bytes(second), scanner.GetCurrentTagID(id));

            // The output line is expected to show the tag ID in hex, start 2 and the data CAFE.
            // The write is reported by an OutputCompleteEvent tied to GetOutputID.
            scanner.WriteTagData(id, Bytes(second), Bytes("CAFE"), 2, 1000, null);
            RFIDScannerEvent written = HostFixture.Poll(() => scanner.PollForUPOSEvent(id));
            Assert.Equal(scanner.GetOutputID(id), written.OutputCompleteEvent.OutputID);
            scanner.SetEventResponse(id, new RFIDScannerEventResponse { OutputCompleteEventResponse = new OutputCompleteEventResponse { EventID = written.OutputCompleteEvent.EventID } });
            Assert.Contains("WriteTagData TagID=" + second + " Start=2 UserData=CAFE", File.ReadAllText(HostFixture.SimulatorFile("RFIDScanner.out")));

            scanner.Release(id);
            Close(scanner, id);
        }

        [Fact]
        public void ReadOfNoTagPassingTheFilterEndsInATimeoutErrorEvent()
        {
            RFIDScanner scanner = Client();
            string id = OpenEnabled(scanner);
            try
            {
                scanner.SetDataEventEnabled(id, true);
                string tag = NewTag();
                File.AppendAllText(HostFixture.SimulatorFile("RFIDScanner.in"), tag + "\n");
                // Flipping every bit of the first byte makes the filter ID differ from the only
                // tag in the input at exactly that byte. The one-byte 0xFF mask covers just that
                // byte, so no tag is expected to pass.
                byte[] other = Bytes(tag);
                other[0] ^= 0xFF;
                scanner.ReadTags(id, RFIDReadOptions.ID, other, new byte[] { 0xFF }, 0, 0, 500, null);

                RFIDScannerEvent polled = HostFixture.Poll(() => scanner.PollForUPOSEvent(id));
                // The read ends in a Timeout error event on the input side instead of a data
                // event. After Clear, the tag list is empty.
                Assert.Equal(ErrorCode.Timeout, polled.ErrorEvent.ErrorCode);
                Assert.Equal(ErrorLocus.Input, polled.ErrorEvent.ErrorLocus);
                scanner.SetEventResponse(id, new RFIDScannerEventResponse { ErrorEventResponse = new ErrorEventResponse { EventID = polled.ErrorEvent.EventID, ErrorResponse = ErrorResponse.Clear } });
                Assert.Equal(0, scanner.GetTagCount(id));
            }
            finally
            {
                Close(scanner, id);
            }
        }

        [Fact]
        public void CallsOutOfOrderOrOnAbsentTagsFaultWithTheirErrorCode()
        {
            RFIDScanner scanner = Client();
            string id = Guid.NewGuid().ToString();
            scanner.OpenSession(id, null);
            try
            {
                FaultException<UposException> closed = Assert.Throws<FaultException<UposException>>(() => scanner.Claim(id, 1000));
                Assert.Equal(ErrorCode.Closed, closed.Detail.ErrorCode);
                // Property getters also fault Closed before OpenDevice, not just methods.
                Assert.Equal(ErrorCode.Closed, Assert.Throws<FaultException<UposException>>(() => scanner.GetTagCount(id)).Detail.ErrorCode);

                scanner.OpenDevice(id);
                FaultException<UposException> notClaimed = Assert.Throws<FaultException<UposException>>(() => scanner.SetDeviceEnabled(id, true));
                Assert.Equal(ErrorCode.NotClaimed, notClaimed.Detail.ErrorCode);

                scanner.Claim(id, 1000);
                FaultException<UposException> disabled = Assert.Throws<FaultException<UposException>>(() => scanner.ReadTags(id, RFIDReadOptions.ID, null, null, 0, 0, 0, null));
                Assert.Equal(ErrorCode.Disabled, disabled.Detail.ErrorCode);

                scanner.SetDeviceEnabled(id, true);
                // A freshly built tag ID has not been read, so locking it faults NoExist.
                FaultException<UposException> noTag = Assert.Throws<FaultException<UposException>>(() => scanner.LockTag(id, Bytes(NewTag()), 1000, null));
                Assert.Equal(ErrorCode.NoExist, noTag.Detail.ErrorCode);

                // Opening the device for an ID with no session also faults.
                Assert.ThrowsAny<FaultException>(() => scanner.OpenDevice(Guid.NewGuid().ToString()));
            }
            finally
            {
                Close(scanner, id);
            }
        }

        [Fact]
        public void ClaimHeldByAnotherConsumerTimesOutUntilReleased()
        {
            RFIDScanner scanner = Client();
            string holder = OpenEnabled(scanner);
            string other = Guid.NewGuid().ToString();
            scanner.OpenSession(other, null);
            scanner.OpenDevice(other);

            // A 100 ms claim times out while the holder keeps its claim. Release frees the device
            // for the other consumer's 1000 ms claim.
            FaultException<UposException> timeout = Assert.Throws<FaultException<UposException>>(() => scanner.Claim(other, 100));
            Assert.Equal(ErrorCode.Timeout, timeout.Detail.ErrorCode);
            scanner.Release(holder);
            scanner.Claim(other, 1000);
            Assert.True(scanner.GetClaimed(other));

            Close(scanner, holder);
            Close(scanner, other);
        }

        [Fact]
        public void APushToAConsumerWhoseEndpointIsDownIsRetriedWithAPause()
        {
            RFIDScanner scanner = Client();
            string id = Guid.NewGuid().ToString();
            // Events for this session go to the given address, and the test watches only the
            // host's retry counter.
            scanner.OpenSession(id, "http://localhost:8088/RFIDScannerEvents");
            try
            {
                scanner.OpenDevice(id);
                scanner.Claim(id, 1000);
                scanner.SetPowerNotify(id, PowerNotification.Enabled);
                // The counter is read before enabling, because enabling with power notification on
                // is what raises the status update to be pushed.
                int retries = host.Retries("RFIDScanner");
                scanner.SetDeviceEnabled(id, true);
                Thread.Sleep(2000);
                // The test allows between 1 and 5 retries in 2 s. At least one shows the push was
                // retried. At most five means attempts are spaced roughly 400 ms or more apart on
                // average.
                Assert.InRange(host.Retries("RFIDScanner") - retries, 1, 5);
            }
            finally
            {
                Close(scanner, id);
            }
        }
    }
}
