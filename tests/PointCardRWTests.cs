/*
 * Exercises the point card reader/writer service over its client channel, taking each session
 * through open, claim, enable, events and close. Tests feed cards by appending lines to the
 * simulator's input file. They check the results through the service's getters, the events they
 * poll and the simulator's output file. Each test uses a fresh GUID as its consumer ID, so
 * sessions from different tests never share an ID.
 */
using System;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.Text;
using System.Threading;
using UnifiedPOS.PointCardRW.V1_3;
using Xunit;

namespace Backend.Tests
{
    /// <summary>
    /// Tests in the same xUnit collection run one after another rather than in parallel. The check
    /// on the tail of the shared output file and the retry counter checks rely on this.
    /// </summary>
    [Collection("Host")]
    public class PointCardRWTests
    {
        /// <summary>
        /// Shared fixture, used in this class only to read the per-service retry counts.
        /// </summary>
        private readonly HostFixture host;

        public PointCardRWTests(HostFixture host)
        {
            this.host = host;
        }

        /// <summary>
        /// Builds a new channel to the service named PointCardRW on each call, so every test talks
        /// through its own client.
        /// </summary>
        private static PointCardRW Client()
        {
            return HostFixture.Channel<PointCardRW>("PointCardRW");
        }

        /// <summary>
        /// Runs the call order a test needs before a card can raise data events: session, open,
        /// claim, enable, then data events on. Tests that pass null as the second OpenSession
        /// argument fetch their events by polling, while the retry test passes an address and
        /// counts pushes instead.
        /// </summary>
        private static string OpenEnabled(PointCardRW rw)
        {
            string id = Guid.NewGuid().ToString();
            rw.OpenSession(id, null);
            rw.OpenDevice(id);
            rw.Claim(id, 1000);
            rw.SetDeviceEnabled(id, true);
            rw.SetDataEventEnabled(id, true);
            return id;
        }

        /// <summary>
        /// Closes the device before the session, the reverse of the order used to open them.
        /// </summary>
        private static void Close(PointCardRW rw, string id)
        {
            rw.CloseDevice(id);
            rw.CloseSession(id);
        }

        /// <summary>
        /// Each line appended stands for one inserted card. As the first test checks, the text
        /// before the '|' comes back as track 1 and the rest as track 2.
        /// </summary>
        private static void InsertCard(string line)
        {
            File.AppendAllText(HostFixture.SimulatorFile("PointCardRW.in"), line + "\n");
        }

        [Fact]
        public void InsertedCardIsReadThenWrittenAndPrinted()
        {
            PointCardRW rw = Client();
            string id = OpenEnabled(rw);
            // A positive session timeout is expected as soon as the session is open.
            Assert.True(rw.GetProviderSessionTimeout(id) > 0);

            // Split at '|', this line gives track 1 MEMBER0042 and track 2 POINTS=1200, whose 11
            // characters are checked below as the track 2 receive length.
            InsertCard("MEMBER0042|POINTS=1200");
            PointCardRWEvent polled = HostFixture.Poll(() => rw.PollForUPOSEvent(id));
            Assert.NotNull(polled.DataEvent);
            // The data event is answered with its own EventID before the track properties are
            // read.
            rw.SetEventResponse(id, new PointCardRWEventResponse { DataEventResponse = new DataEventResponse { EventID = polled.DataEvent.EventID } });
            Assert.Equal("MEMBER0042", Encoding.UTF8.GetString(rw.GetTrack1Data(id)));
            Assert.Equal("POINTS=1200", Encoding.UTF8.GetString(rw.GetTrack2Data(id)));
            Assert.Equal(11, rw.GetRecvLength(id).Track2);
            Assert.Equal(PointCardState.InRW, rw.GetCardState(id));

            // Only track 2 is selected for writing. The write line checked below keeps the track 1
            // that was read and carries the new track 2, giving MEMBER0042|POINTS=1300.
            rw.SetTracksToWrite(id, 2);
            rw.SetWrite2Data(id, Encoding.UTF8.GetBytes("POINTS=1300"));
            // PrintWrite completes asynchronously, and the OutputCompleteEvent it raises must
            // carry the same ID that GetOutputID returns.
            rw.PrintWrite(id, PointCardAreas.Both, 10, 20, "1300 points");
            polled = HostFixture.Poll(() => rw.PollForUPOSEvent(id));
            Assert.Equal(rw.GetOutputID(id), polled.OutputCompleteEvent.OutputID);
            rw.SetEventResponse(id, new PointCardRWEventResponse { OutputCompleteEventResponse = new OutputCompleteEventResponse { EventID = polled.OutputCompleteEvent.EventID } });
            // Reverse, Take(2), Reverse yields the last two lines of the output file in their
            // original order: first the write line, then the print line with its 10,20 position
            // and text.
            Assert.Equal(new[] { "Write MEMBER0042|POINTS=1300", "Print Normal 10,20 1300 points" },
                File.ReadLines(HostFixture.SimulatorFile("PointCardRW.out")).Reverse().Take(2).Reverse());

            // Removal is begun and ended, after which the card state must read NoCard.
            rw.BeginRemoval(id, 1000);
            rw.EndRemoval(id);
            Assert.Equal(PointCardState.NoCard, rw.GetCardState(id));
            rw.Release(id);
            Close(rw, id);
        }

        [Fact]
        public void UnknownEventPropertyIsRefusedAndAKnownOneComesWithTheData()
        {
            PointCardRW rw = Client();
            string id = OpenEnabled(rw);
            try
            {
                // An unknown property name is only required to raise some FaultException, and the
                // session still accepts the next call.
                Assert.ThrowsAny<FaultException>(() => rw.SetEventRequestProperties(id, new PropertyNameList { "NoSuchProperty" }));
                // With Track1Data requested, the card arrives as a DataContainedEvent whose
                // Parameters hold the track bytes.
                rw.SetEventRequestProperties(id, new PropertyNameList { "Track1Data" });
                InsertCard("MEMBER0077|POINTS=5");
                PointCardRWEvent polled = HostFixture.Poll(() => rw.PollForUPOSEvent(id));

                Assert.Equal("MEMBER0077", Encoding.UTF8.GetString((byte[])polled.DataContainedEvent.Parameters["Track1Data"]));
                rw.SetEventResponse(id, new PointCardRWEventResponse { DataContainedEventResponse = new DataContainedEventResponse { EventID = polled.DataContainedEvent.EventID } });
            }
            finally
            {
                Close(rw, id);
            }
        }

        [Fact]
        public void UnreadableCardRaisesAnErrorEventAnsweredWithClear()
        {
            PointCardRW rw = Client();
            string id = OpenEnabled(rw);

            // An input line starting with '||' is expected to raise an Extended error event with
            // extended code 201 instead of data.
            InsertCard("||MEMBER0042");
            PointCardRWEvent polled = HostFixture.Poll(() => rw.PollForUPOSEvent(id));

            Assert.NotNull(polled.ErrorEvent);
            Assert.Equal(ErrorCode.Extended, polled.ErrorEvent.ErrorCode);
            Assert.Equal(201, polled.ErrorEvent.ErrorCodeExtended);
            // Answering the error with Clear drops the pending input, so the data count reads 0
            // afterwards.
            rw.SetEventResponse(id, new PointCardRWEventResponse { ErrorEventResponse = new ErrorEventResponse { EventID = polled.ErrorEvent.EventID, ErrorResponse = ErrorResponse.Clear } });
            Assert.Equal(0, rw.GetDataCount(id));
            Close(rw, id);
        }

        [Fact]
        public void CallsOutOfOrderFaultWithTheirErrorCode()
        {
            PointCardRW rw = Client();
            // The session is opened but the device is not, so each later step can check the error
            // belonging to the state before it.
            string id = Guid.NewGuid().ToString();
            rw.OpenSession(id, null);
            try
            {
                // Claim before OpenDevice faults Closed. The checks that follow each move one step
                // further along open, claim and enable.
                FaultException<UposException> closed = Assert.Throws<FaultException<UposException>>(() => rw.Claim(id, 1000));
                Assert.Equal(ErrorCode.Closed, closed.Detail.ErrorCode);

                rw.OpenDevice(id);
                FaultException<UposException> notClaimed = Assert.Throws<FaultException<UposException>>(() => rw.SetDeviceEnabled(id, true));
                Assert.Equal(ErrorCode.NotClaimed, notClaimed.Detail.ErrorCode);
                rw.Claim(id, 1000);
                FaultException<UposException> disabled = Assert.Throws<FaultException<UposException>>(() => rw.PrintWrite(id, PointCardAreas.Print, 0, 0, "x"));
                Assert.Equal(ErrorCode.Disabled, disabled.Detail.ErrorCode);
                rw.SetDeviceEnabled(id, true);
                // With the device enabled but no card inserted, PrintWrite faults Extended with
                // extended code 209.
                FaultException<UposException> noCard = Assert.Throws<FaultException<UposException>>(() => rw.PrintWrite(id, PointCardAreas.Print, 0, 0, "x"));
                Assert.Equal(ErrorCode.Extended, noCard.Detail.ErrorCode);
                Assert.Equal(209, noCard.Detail.ErrorCodeExtended);

                // A consumer ID that has no session faults on OpenDevice, with any kind of
                // FaultException accepted.
                Assert.ThrowsAny<FaultException>(() => rw.OpenDevice(Guid.NewGuid().ToString()));
            }
            finally
            {
                Close(rw, id);
            }
        }

        [Fact]
        public void ClaimHeldByAnotherConsumerTimesOutUntilReleased()
        {
            PointCardRW rw = Client();
            string holder = OpenEnabled(rw);
            string other = Guid.NewGuid().ToString();
            rw.OpenSession(other, null);
            rw.OpenDevice(other);

            // The 100 ms claim gives up with Timeout while the holder keeps its claim. After
            // Release, the same call with 1000 ms succeeds.
            FaultException<UposException> timeout = Assert.Throws<FaultException<UposException>>(() => rw.Claim(other, 100));
            Assert.Equal(ErrorCode.Timeout, timeout.Detail.ErrorCode);
            rw.Release(holder);
            rw.Claim(other, 1000);
            Assert.True(rw.GetClaimed(other));

            Close(rw, holder);
            Close(rw, other);
        }

        [Fact]
        public void ADataEventForAConsumerThatDoesNotListenIsRetriedWithAPause()
        {
            PointCardRW rw = Client();
            string id = Guid.NewGuid().ToString();
            // The second argument gives this session an event address, and the test only watches
            // the host's retry counter for this service.
            rw.OpenSession(id, "http://localhost:8088/PointCardRWEvents");
            try
            {
                rw.OpenDevice(id);
                rw.Claim(id, 1000);
                rw.SetDeviceEnabled(id, true);
                rw.SetDataEventEnabled(id, true);
                // The baseline is taken before the card goes in, so only retries caused by this
                // card's data event are counted.
                int retries = host.Retries("PointCardRW");
                InsertCard("MEMBER0099|POINTS=1");
                // Up to 15 s is allowed for the first retried push to show in the counter.
                Assert.True(SpinWait.SpinUntil(() => host.Retries("PointCardRW") > retries, 15000), "the data event was not pushed");
                retries = host.Retries("PointCardRW");
                // No more than 5 further retries are allowed over the next 2 s. That means an
                // average of at least about 400 ms between attempts, so a retry loop with no pause
                // fails the check.
                Thread.Sleep(2000);
                Assert.True(host.Retries("PointCardRW") - retries <= 5, "retried " + (host.Retries("PointCardRW") - retries) + " times in 2 s");
            }
            finally
            {
                Close(rw, id);
            }
        }
    }
}
