/*
 * Exercises the magnetic stripe reader service. A test appends a swipe line to MSR.in, polls the
 * resulting event and reads the parsed card fields, and a write is checked as the last line of
 * MSR.out. OpenEnabled returns a fresh ConsumerID that is opened, claimed, enabled and data-event
 * enabled, and Close closes the device and then the session. Other tests cover the error event for
 * a swipe missing its end sentinel, statistics category selection, the ErrorCode out-of-order
 * calls fault with, claim contention, and a swipe whose push goes to a consumer address given at
 * OpenSession.
 */
using System;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.Text;
using System.Threading;
using UnifiedPOS.MSR.V1_3;
using Xunit;

namespace Backend.Tests
{
    [Collection("Host")]
    public class MSRTests
    {
        /// <summary>
        /// Track 1 sits between % and ?, then track 2 between ; and ?. The tests read the name from
        /// the field between the ^ marks, and the expiry and service code from the digits after the
        /// second ^.
        /// </summary>
        private const string Swipe = "%B4111111111111111^DOE/JOHN A.MR^2512101123?;4111111111111111=2512101456?";

        public MSRTests(HostFixture host)
        {
        }

        private static MSR Client()
        {
            return HostFixture.Channel<MSR>("MSR");
        }

        private static string OpenEnabled(MSR msr)
        {
            string id = Guid.NewGuid().ToString();
            msr.OpenSession(id, null);
            msr.OpenDevice(id);
            msr.Claim(id, 1000);
            msr.SetDeviceEnabled(id, true);
            msr.SetDataEventEnabled(id, true);
            return id;
        }

        private static void Close(MSR msr, string id)
        {
            msr.CloseDevice(id);
            msr.CloseSession(id);
        }

        /// <summary>
        /// Appends one newline-terminated line to the simulator's input, which the reader is
        /// expected to take as one swipe.
        /// </summary>
        private static void SwipeCard(string line)
        {
            File.AppendAllText(HostFixture.SimulatorFile("MSR.in"), line + "\n");
        }

        [Fact]
        public void SwipedCardIsReadAndACardIsWritten()
        {
            MSR msr = Client();
            string id = OpenEnabled(msr);
            Assert.True(msr.GetProviderSessionTimeout(id) > 0);

            SwipeCard(Swipe);
            MSREvent polled = HostFixture.Poll(() => msr.PollForUPOSEvent(id));

            Assert.NotNull(polled.DataEvent);
            Assert.Equal(42 | 27 << 8, polled.DataEvent.Status);
            Assert.Equal("4111111111111111", msr.GetAccountNumber(id));
            // The name field DOE/JOHN A.MR gives surname DOE and first name JOHN, the part before
            // the space. The digits 2512101 after the second ^ split into expiry 2512 and service
            // code 101.
            Assert.Equal("DOE", msr.GetSurname(id));
            Assert.Equal("JOHN", msr.GetFirstName(id));
            Assert.Equal("2512", msr.GetExpirationDate(id));
            Assert.Equal("101", msr.GetServiceCode(id));
            // Track2Data holds track 2 without its ; and ? sentinels.
            Assert.Equal("4111111111111111=2512101456", Encoding.ASCII.GetString(msr.GetTrack2Data(id)));
            Assert.Equal("1", msr.GetCardType(id));
            msr.SetEventResponse(id, new MSREventResponse { DataEventResponse = new DataEventResponse { EventID = polled.DataEvent.EventID } });
            // Answering the data event by its EventID leaves DataEventEnabled false.
            Assert.False(msr.GetDataEventEnabled(id));

            msr.SetTracksToWrite(id, MSRTracks.Track12);
            // Tracks 1 and 2 are selected and passed without sentinels. The expected line wraps
            // track 1 in % and ?, then track 2 in ; and ?.
            msr.WriteTracks(id, Encoding.ASCII.GetBytes("B5500^ROE/JANE^2701"), Encoding.ASCII.GetBytes("5500=2701"), null, null, 1000);
            Assert.Equal("%B5500^ROE/JANE^2701?;5500=2701?", File.ReadLines(HostFixture.SimulatorFile("MSR.out")).Last());

            msr.Release(id);
            Close(msr, id);
        }

        [Fact]
        public void SwipeWithoutEndSentinelRaisesAnErrorEventAnsweredWithClear()
        {
            MSR msr = Client();
            string id = OpenEnabled(msr);

            // The swipe has a track 2 start sentinel but no closing ?.
            SwipeCard(";4111111111111111=2512");
            MSREvent polled = HostFixture.Poll(() => msr.PollForUPOSEvent(id));

            Assert.NotNull(polled.ErrorEvent);
            Assert.Equal(ErrorCode.Extended, polled.ErrorEvent.ErrorCode);
            Assert.Equal(202, polled.ErrorEvent.ErrorCodeExtended);
            Assert.Equal(ErrorLocus.Input, polled.ErrorEvent.ErrorLocus);
            // MSR answers error events with a DeviceErrorEventResponse. Clear discards the input,
            // so DataCount is 0 afterwards.
            msr.SetEventResponse(id, new MSREventResponse { ErrorEventResponse = new DeviceErrorEventResponse { EventID = polled.ErrorEvent.EventID, ErrorResponse = ErrorResponse.Clear } });
            Assert.Equal(0, msr.GetDataCount(id));
            Close(msr, id);
        }

        [Fact]
        public void SwipeWithNoListenerAtTheCallbackAddressLeavesTheServiceAnswering()
        {
            MSR msr = Client();
            string id = Guid.NewGuid().ToString();
            msr.OpenSession(id, "http://localhost:8088/MSREvents");
            try
            {
                msr.OpenDevice(id);
                msr.Claim(id, 1000);
                msr.SetDeviceEnabled(id, true);
                msr.SetDataEventEnabled(id, true);

                SwipeCard(Swipe);
                // After two seconds in which the swipe's push has nowhere to go, the service must
                // still answer calls and still report the claim.
                Thread.Sleep(2000);

                Assert.True(msr.GetClaimed(id));
            }
            finally
            {
                Close(msr, id);
            }
        }

        [Fact]
        public void EmptyAndUposCategoryNamesRetrieveTheUposStatistics()
        {
            MSR msr = Client();
            string id = OpenEnabled(msr);
            try
            {
                // An empty name returns the UPOS statistics such as HoursPoweredCount. U_ returns
                // UPOS ones like CommunicationErrorCount but no ManufacturerName.
                Assert.Contains("<Name>HoursPoweredCount</Name>", msr.RetrieveStatistics(id, new StatisticList { new Statistic { Name = "" } }));
                string upos = msr.RetrieveStatistics(id, new StatisticList { new Statistic { Name = "U_" } });
                Assert.Contains("<Name>CommunicationErrorCount</Name>", upos);
                Assert.DoesNotContain("ManufacturerName", upos);
            }
            finally
            {
                Close(msr, id);
            }
        }

        [Fact]
        public void CallsOutOfOrderFaultWithTheirErrorCode()
        {
            MSR msr = Client();
            string id = Guid.NewGuid().ToString();
            msr.OpenSession(id, null);
            try
            {
                // Each call fails with the state still missing: Claim before OpenDevice is Closed,
                // and enabling before Claim is NotClaimed.
                FaultException<UposException> closed = Assert.Throws<FaultException<UposException>>(() => msr.Claim(id, 1000));
                Assert.Equal(ErrorCode.Closed, closed.Detail.ErrorCode);

                msr.OpenDevice(id);
                FaultException<UposException> notClaimed = Assert.Throws<FaultException<UposException>>(() => msr.SetDeviceEnabled(id, true));
                Assert.Equal(ErrorCode.NotClaimed, notClaimed.Detail.ErrorCode);
                msr.Claim(id, 1000);
                // WriteTracks on a claimed but not yet enabled device is Disabled.
                FaultException<UposException> disabled = Assert.Throws<FaultException<UposException>>(() => msr.WriteTracks(id, new byte[] { 0x31 }, null, null, null, 1000));
                Assert.Equal(ErrorCode.Disabled, disabled.Detail.ErrorCode);

                // An unknown ConsumerID faults with some FaultException, and no error code is
                // checked for it.
                Assert.ThrowsAny<FaultException>(() => msr.OpenDevice(Guid.NewGuid().ToString()));
            }
            finally
            {
                Close(msr, id);
            }
        }

        [Fact]
        public void ClaimHeldByAnotherConsumerTimesOutUntilReleased()
        {
            MSR msr = Client();
            string holder = OpenEnabled(msr);
            string other = Guid.NewGuid().ToString();
            msr.OpenSession(other, null);
            msr.OpenDevice(other);

            // A 100 ms Claim by a second consumer times out while the holder keeps the device.
            // After Release, the same consumer's Claim succeeds.
            FaultException<UposException> timeout = Assert.Throws<FaultException<UposException>>(() => msr.Claim(other, 100));
            Assert.Equal(ErrorCode.Timeout, timeout.Detail.ErrorCode);
            msr.Release(holder);
            msr.Claim(other, 1000);
            Assert.True(msr.GetClaimed(other));

            Close(msr, holder);
            Close(msr, other);
        }
    }
}
