/*
 * Drives the bump bar service through its channel. OpenEnabled opens a session under a new GUID
 * and takes the device through open, claim and enable, and Close closes the device and then the
 * session. Key presses are faked by appending lines that name a unit and a key to BumpBar.in, and
 * sounds are checked against the text the simulator writes to BumpBar.out. The other tests cover
 * the asynchronous OutputCompleteEvent, the error code of each call made out of order or to an
 * offline unit, contention for the claim between two sessions, and the pace of retries when a push
 * callback has no listener.
 */
using System;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.Threading;
using UnifiedPOS.BumpBar.V1_3;
using Xunit;

namespace Backend.Tests
{
    [Collection("Host")]
    public class BumpBarTests
    {
        private readonly HostFixture host;

        public BumpBarTests(HostFixture host)
        {
            this.host = host;
        }

        /// <summary>
        /// Each call hands out a new channel to the endpoint named BumpBar.
        /// </summary>
        private static BumpBar Client()
        {
            return HostFixture.Channel<BumpBar>("BumpBar");
        }

        /// <summary>
        /// Returns a session that is claimed with a 1000 ms timeout and enabled. The caller must
        /// Release or close it, because a held claim makes another session's Claim time out, as
        /// ClaimHeldByAnotherConsumerTimesOutUntilReleased shows.
        /// </summary>
        private static string OpenEnabled(BumpBar bumpBar)
        {
            string id = Guid.NewGuid().ToString();
            bumpBar.OpenSession(id, null);
            bumpBar.OpenDevice(id);
            bumpBar.Claim(id, 1000);
            bumpBar.SetDeviceEnabled(id, true);
            return id;
        }

        /// <summary>
        /// Closes the device first and then the session, without calling Release.
        /// </summary>
        private static void Close(BumpBar bumpBar, string id)
        {
            bumpBar.CloseDevice(id);
            bumpBar.CloseSession(id);
        }

        [Fact]
        public void KeyPressIsTranslatedPolledAndAnsweredAndSoundsAreWritten()
        {
            BumpBar bumpBar = Client();
            string id = OpenEnabled(bumpBar);
            // Only a positive timeout is required; the exact value is not fixed here.
            Assert.True(bumpBar.GetProviderSessionTimeout(id) > 0);
            // Under UnifiedPOS, data events are delivered only while DataEventEnabled is true, so
            // this must precede the key press.
            bumpBar.SetDataEventEnabled(id, true);
            // Maps scan code 3 on unit 2 to logical key 42, using the UnifiedPOS argument order of
            // units, scan code, logical key.
            bumpBar.SetKeyTranslation(id, 2, 3, 42);

            // The line "2 3" presses key 3 on unit 2; with the translation above, the test expects
            // unit 2 and the string "42" as the event data.
            File.AppendAllText(HostFixture.SimulatorFile("BumpBar.in"), "2 3\n");
            BumpBarEvent polled = HostFixture.Poll(() => bumpBar.PollForUPOSEvent(id));

            Assert.NotNull(polled.DataEvent);
            Assert.Equal(2, bumpBar.GetEventUnitID(id));
            Assert.Equal("42", bumpBar.GetEventString(id));
            bumpBar.SetEventResponse(id, new BumpBarEventResponse { DataEventResponse = new DataEventResponse { EventID = polled.DataEvent.EventID } });

            // Next(100, 5000) yields 100 to 4999, which makes the expected text differ from run to
            // run, so a line left in BumpBar.out by an earlier run cannot satisfy Contains.
            int frequency = new Random().Next(100, 5000);
            bumpBar.BumpBarSound(id, 3, frequency, 100, 2, 50);
            Assert.Contains("BumpBarSound Units=3 Frequency=" + frequency + " Duration=100 NumberOfCycles=2 InterSoundWait=50",
                File.ReadAllText(HostFixture.SimulatorFile("BumpBar.out")));
            bumpBar.Release(id);
            Close(bumpBar, id);
        }

        [Fact]
        public void AsyncSoundIsReportedByAnOutputCompleteEvent()
        {
            BumpBar bumpBar = Client();
            string id = OpenEnabled(bumpBar);
            // In async mode BumpBarSound returns before the sound ends, and completion arrives as
            // an OutputCompleteEvent.
            bumpBar.SetAsyncMode(id, true);

            bumpBar.BumpBarSound(id, 1, 440, 100, 1, 0);
            BumpBarEvent polled = HostFixture.Poll(() => bumpBar.PollForUPOSEvent(id));

            Assert.NotNull(polled.OutputCompleteEvent);
            // The event's OutputID must equal the id GetOutputID reports for the sound request.
            Assert.Equal(bumpBar.GetOutputID(id), polled.OutputCompleteEvent.OutputID);
            bumpBar.SetEventResponse(id, new BumpBarEventResponse { OutputCompleteEventResponse = new OutputCompleteEventResponse { EventID = polled.OutputCompleteEvent.EventID } });
            Close(bumpBar, id);
        }

        [Fact]
        public void CallsOutOfOrderOrToUnitsOfflineFaultWithTheirErrorCode()
        {
            BumpBar bumpBar = Client();
            string id = Guid.NewGuid().ToString();
            bumpBar.OpenSession(id, null);
            try
            {
                FaultException<UposException> closed = Assert.Throws<FaultException<UposException>>(() => bumpBar.Claim(id, 1000));
                Assert.Equal(ErrorCode.Closed, closed.Detail.ErrorCode);

                bumpBar.OpenDevice(id);
                // Enabling before Claim faults with NotClaimed.
                FaultException<UposException> notClaimed = Assert.Throws<FaultException<UposException>>(() => bumpBar.SetDeviceEnabled(id, true));
                Assert.Equal(ErrorCode.NotClaimed, notClaimed.Detail.ErrorCode);

                bumpBar.Claim(id, 1000);
                // Claimed but not enabled, a sound request faults with Disabled.
                FaultException<UposException> disabled = Assert.Throws<FaultException<UposException>>(() => bumpBar.BumpBarSound(id, 1, 440, 100, 1, 0));
                Assert.Equal(ErrorCode.Disabled, disabled.Detail.ErrorCode);

                bumpBar.SetDeviceEnabled(id, true);
                // 1 | 4 is the unit mask 5, covering units 1 and 4; the call faults with Illegal,
                // and GetErrorUnits then names only unit 4 as the unit that failed.
                FaultException<UposException> offline = Assert.Throws<FaultException<UposException>>(() => bumpBar.BumpBarSound(id, 1 | 4, 440, 100, 1, 0));
                Assert.Equal(ErrorCode.Illegal, offline.Detail.ErrorCode);
                Assert.Equal(4, bumpBar.GetErrorUnits(id));

                // An unknown session id faults as well, with any FaultException accepted.
                Assert.ThrowsAny<FaultException>(() => bumpBar.OpenDevice(Guid.NewGuid().ToString()));
            }
            finally
            {
                Close(bumpBar, id);
            }
        }

        [Fact]
        public void ClaimHeldByAnotherConsumerTimesOutUntilReleased()
        {
            BumpBar bumpBar = Client();
            string holder = OpenEnabled(bumpBar);
            string other = Guid.NewGuid().ToString();
            bumpBar.OpenSession(other, null);
            bumpBar.OpenDevice(other);

            // With the holder's claim in place, the other session's claim times out after 100 ms;
            // after the holder's Release, the same claim succeeds.
            FaultException<UposException> timeout = Assert.Throws<FaultException<UposException>>(() => bumpBar.Claim(other, 100));
            Assert.Equal(ErrorCode.Timeout, timeout.Detail.ErrorCode);
            bumpBar.Release(holder);
            bumpBar.Claim(other, 1000);
            Assert.True(bumpBar.GetClaimed(other));

            Close(bumpBar, holder);
            Close(bumpBar, other);
        }

        [Fact]
        public void APushToAConsumerThatDoesNotListenIsRetriedWithAPause()
        {
            BumpBar bumpBar = Client();
            string id = Guid.NewGuid().ToString();
            // Nothing listens at this callback address, so every push of the output event fails.
            bumpBar.OpenSession(id, "http://localhost:8088/BumpBarEvents");
            try
            {
                bumpBar.OpenDevice(id);
                bumpBar.Claim(id, 1000);
                bumpBar.SetDeviceEnabled(id, true);
                bumpBar.SetAsyncMode(id, true);
                // Read just before the sound so that only retries caused here are counted.
                int retries = host.Retries("BumpBar");
                bumpBar.BumpBarSound(id, 1, 440, 100, 1, 0);
                Thread.Sleep(2000);
                // After a fixed two seconds the test allows one to five retries, which rules out
                // both no push at all and retrying without a pause.
                Assert.InRange(host.Retries("BumpBar") - retries, 1, 5);
            }
            finally
            {
                Close(bumpBar, id);
            }
        }
    }
}
